/*
 * A borderless, background-free text button in the notifications page's primary blue, used for
 * the refresh and reset actions of its empty states.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Buttons;

public class NotificationsGhostTextButton : Button
{
    public NotificationsGhostTextButton()
    {
        ButtonChrome.Apply(this, NotificationsPageTokens.RefreshButtonCornerRadiusValue);
        Padding = NotificationsPageTokens.RefreshButtonPadding;
        Background = Brushes.Transparent;
        BorderThickness = new Thickness(0);
        Foreground = NotificationsPageTokens.RefreshButtonForegroundBrush;
        FontSize = NotificationsPageTokens.RefreshButtonFontSize;
        FontWeight = FontWeights.SemiBold;
        HorizontalAlignment = HorizontalAlignment.Center;
    }
}
