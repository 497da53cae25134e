/*
 * A filter chip of the notifications list: a small rounded button showing Label, filled blue while
 * IsActive and grey otherwise. Clicks arrive through the button's own Click.
 */
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Buttons;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Inputs;

public class NotificationFilterChip : Button
{
    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(string),
            typeof(NotificationFilterChip),
            new PropertyMetadata(string.Empty, (d, e) => ((NotificationFilterChip)d).Content = e.NewValue));

    public static readonly DependencyProperty IsActiveProperty =
        DependencyProperty.Register(
            nameof(IsActive),
            typeof(bool),
            typeof(NotificationFilterChip),
            new PropertyMetadata(false, (d, _) => ((NotificationFilterChip)d).ApplyState()));

    public NotificationFilterChip()
    {
        ButtonChrome.Apply(this, NotificationsPageTokens.FilterChipCornerRadiusValue);
        Padding = NotificationsPageTokens.FilterChipPadding;
        BorderThickness = new Thickness(0);
        FontSize = NotificationsPageTokens.FilterChipFontSize;
        FontWeight = FontWeights.SemiBold;
        ApplyState();
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    public bool IsActive
    {
        get => (bool)GetValue(IsActiveProperty);
        set => SetValue(IsActiveProperty, value);
    }

    private void ApplyState()
    {
        Background = IsActive
            ? NotificationsPageTokens.FilterChipActiveBackgroundBrush
            : NotificationsPageTokens.FilterChipInactiveBackgroundBrush;
        Foreground = IsActive
            ? NotificationsPageTokens.FilterChipActiveForegroundBrush
            : NotificationsPageTokens.FilterChipInactiveForegroundBrush;
    }
}
