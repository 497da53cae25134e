/*
 * The footer bar's save button: a filled blue button with a soft glow of its own colour.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Buttons;

public class FormFooterSaveButton : Button
{
    public FormFooterSaveButton()
    {
        ButtonChrome.Apply(this, FormFooterActionBarTokens.ButtonCornerRadiusValue);
        Padding = FormFooterActionBarTokens.SaveButtonPadding;
        Background = FormFooterActionBarTokens.SaveBackgroundBrush;
        BorderThickness = new Thickness(0);
        Foreground = FormFooterActionBarTokens.SaveForegroundBrush;
        FontSize = FormFooterActionBarTokens.SaveButtonFontSize;
        FontWeight = FontWeights.SemiBold;
        Effect = new DropShadowEffect
        {
            Color = FormFooterActionBarTokens.SaveShadowColor,
            BlurRadius = FormFooterActionBarTokens.SaveShadowBlurRadius,
            ShadowDepth = FormFooterActionBarTokens.SaveShadowDepth,
            Direction = 270,
            Opacity = 1
        };
    }
}
