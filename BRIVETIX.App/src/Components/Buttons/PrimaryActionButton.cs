/*
 * The filled call-to-action button: the notification detail's blue gradient with light text.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Buttons;

public class PrimaryActionButton : Button
{
    public PrimaryActionButton()
    {
        ButtonChrome.Apply(this, NotificationsPageTokens.DetailPrimaryButtonCornerRadiusValue);
        Padding = NotificationsPageTokens.DetailPrimaryButtonPadding;
        Background = NotificationsPageTokens.DetailPrimaryButtonGradientBrush;
        BorderThickness = new Thickness(0);
        Foreground = NotificationsPageTokens.DetailPrimaryButtonForegroundBrush;
        FontSize = NotificationsPageTokens.DetailPrimaryButtonFontSize;
        FontWeight = FontWeights.SemiBold;
    }
}
