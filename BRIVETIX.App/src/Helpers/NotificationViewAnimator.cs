/*
 * Brings a notification element into view by fading its opacity from 0 to 1 while sliding it 18
 * units from the right back to its place, both over 220 ms with an ease-out curve. When animation
 * is off, the element is shown at once with no offset.
 */
using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace BRIVETIX.App.Helpers
{
    internal static class NotificationViewAnimator
    {
        /// <summary>
        /// Each call resets the starting state, so calling it again replays the entrance from the
        /// beginning.
        /// </summary>
        public static void AnimateIn(UIElement element, bool animate)
        {
            if (!animate)
            {
                // Transform.Identity clears any offset left by an earlier animated call.
                element.Opacity = 1;
                element.RenderTransform = Transform.Identity;
                return;
            }

            element.Opacity = 0;
            // A new TranslateTransform is needed because the slide targets TranslateTransform.X,
            // and that path cannot resolve against any other transform type.
            element.RenderTransform = new TranslateTransform(18, 0);

            Storyboard storyboard = new Storyboard();

            DoubleAnimation fade = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromMilliseconds(220),
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
            };

            DoubleAnimation slide = new DoubleAnimation
            {
                From = 18,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(220),
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
            };

            Storyboard.SetTarget(fade, element);
            Storyboard.SetTargetProperty(fade, new PropertyPath(UIElement.OpacityProperty));

            Storyboard.SetTarget(slide, element);
            // The indirect path animates X on whatever TranslateTransform the element holds at the
            // moment Begin is called.
            Storyboard.SetTargetProperty(slide, new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.X)"));

            storyboard.Children.Add(fade);
            storyboard.Children.Add(slide);
            // Both animations start together. Under WPF's default fill behaviour they hold their
            // final values, opacity 1 and X 0, after they finish.
            storyboard.Begin();
        }
    }
}
