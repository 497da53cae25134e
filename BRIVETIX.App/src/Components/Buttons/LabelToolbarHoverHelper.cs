/*
 * Fades an element to 0.86 opacity when the pointer enters and back to 1.0 when it leaves, each
 * time with a 160 ms eased animation.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace BRIVETIX.App.Components.Buttons;

internal static class LabelToolbarHoverHelper
{
    public static void Attach(UIElement element)
    {
        element.MouseEnter += (_, _) => AnimateOpacity(element, 0.86);
        element.MouseLeave += (_, _) => AnimateOpacity(element, 1.0);
    }

    static void AnimateOpacity(UIElement element, double to)
    {
        var animation = new DoubleAnimation
        {
            To = to,
            Duration = TimeSpan.FromMilliseconds(160),
            EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
        };
        // With no From value, each animation starts from the current opacity, so leaving mid-fade
        // reverses smoothly instead of jumping.
        element.BeginAnimation(UIElement.OpacityProperty, animation);
    }
}
