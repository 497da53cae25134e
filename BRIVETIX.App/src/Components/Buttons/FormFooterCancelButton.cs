/*
 * The footer bar's cancel button: a borderless text button in the footer tokens' colours.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Buttons;

public class FormFooterCancelButton : Button
{
    public FormFooterCancelButton()
    {
        ButtonChrome.Apply(this, FormFooterActionBarTokens.ButtonCornerRadiusValue);
        Padding = FormFooterActionBarTokens.CancelButtonPadding;
        Background = Brushes.Transparent;
        BorderThickness = new Thickness(0);
        Foreground = FormFooterActionBarTokens.CancelForegroundBrush;
        FontSize = FormFooterActionBarTokens.CancelButtonFontSize;
        FontWeight = FontWeights.SemiBold;
    }
}
