/*
 * Hosts the label workspaces, connects the prescription and deferred-delivery panels' events to
 * the navigation handlers and opens on the prescription tab. SetPanelState is the shared
 * visibility switch that every Show method uses.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using BRIVETIX.App.Components.Navigation;
namespace BRIVETIX.App.Forms
{
    public partial class FrmEtiketler : UserControl, IContextSideMenuPage, IContextSideMenuCollapseAware
    {
        /// <summary>
        /// Starts as "tarif" to match the first ActivateTab call, so ShowTarifEtiketi runs with
        /// animation off.
        /// </summary>
        private string _activeTabKey = "tarif";

        public FrmEtiketler()
        {
            InitializeComponent();
            // The handlers are attached before ActivateTab, so the panels are connected before the
            // first workspace activation.
            TarifEtiketiPanel.SonraTeslimNavigationRequested += TarifEtiketiPanel_SonraTeslimNavigationRequested;
            TarifEtiketiPanel.SonraTeslimUnchecked += TarifEtiketiPanel_SonraTeslimUnchecked;
            SonraTeslimPanel.BackToTarifRequested += (_, _) => ReturnToTarifFromSonraTeslim();
            ActivateTab("tarif", animate: false);
        }

        private FrmMain? GetMainWindow()
            => Window.GetWindow(this) as FrmMain;

        /// <summary>
        /// Collapsing returns at once and ignores animate. A show without animation resets opacity
        /// to 1 and the transform to identity.
        /// </summary>
        private static void SetPanelState(UIElement panel, bool isActive, bool animate = false)
        {
            if (!isActive)
            {
                panel.Visibility = Visibility.Collapsed;
                return;
            }

            panel.Visibility = Visibility.Visible;

            if (!animate)
            {
                panel.Opacity = 1;
                panel.RenderTransform = Transform.Identity;
                return;
            }

            // The animation starts from opacity 0 and an 18-pixel offset to the right. A new
            // TranslateTransform is assigned each time because the move animation's property path
            // targets TranslateTransform.X.
            panel.Opacity = 0;
            panel.RenderTransform = new TranslateTransform(18, 0);

            // Both animations run for 220 ms with a quadratic ease-out, so the panel fades in
            // while sliding left from X 18 to 0. The storyboard is not kept, so it cannot be
            // stopped from here.
            var storyboard = new Storyboard();

            var fadeAnimation = new DoubleAnimation
            {
                From = 0,
                To = 1,
                Duration = TimeSpan.FromMilliseconds(220),
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
            };

            var moveAnimation = new DoubleAnimation
            {
                From = 18,
                To = 0,
                Duration = TimeSpan.FromMilliseconds(220),
                EasingFunction = new QuadraticEase { EasingMode = EasingMode.EaseOut }
            };

            Storyboard.SetTarget(fadeAnimation, panel);
            Storyboard.SetTargetProperty(fadeAnimation, new PropertyPath(UIElement.OpacityProperty));

            Storyboard.SetTarget(moveAnimation, panel);
            Storyboard.SetTargetProperty(
                moveAnimation,
                new PropertyPath("(UIElement.RenderTransform).(TranslateTransform.X)"));

            storyboard.Children.Add(fadeAnimation);
            storyboard.Children.Add(moveAnimation);
            storyboard.Begin();
        }
    }
}
