/*
 * The outlined companion of PrimaryActionButton: same shape and padding, white with a field border.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Buttons;

public class SecondaryActionButton : Button
{
    public SecondaryActionButton()
    {
        ButtonChrome.Apply(this, NotificationsPageTokens.DetailPrimaryButtonCornerRadiusValue);
        Padding = NotificationsPageTokens.DetailPrimaryButtonPadding;
        Background = Brushes.White;
        BorderBrush = SettingsFormFieldTokens.FieldBorderBrush;
        BorderThickness = new Thickness(1);
        Foreground = NotificationsPageTokens.DetailBodyForegroundBrush;
        FontSize = NotificationsPageTokens.DetailPrimaryButtonFontSize;
        FontWeight = FontWeights.SemiBold;
    }
}
