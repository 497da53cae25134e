/*
 * Draws the fill as Progress times the track's actual width. The width is recomputed when Progress
 * changes, when the control loads, and when it resizes.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Widgets
{
    /// <summary>
    /// Ray üzerinde ilerledikçe artan dolgu; 0–1 ile ilerleme.
    /// </summary>
    public partial class SplashStyleProgressBar : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Defaults to 0. Values outside 0–1 are stored as given and clamped only when the fill is
        /// drawn.
        /// </summary>
        public static readonly DependencyProperty ProgressProperty =
            DependencyProperty.Register(
                nameof(Progress),
                typeof(double),
                typeof(SplashStyleProgressBar),
                new PropertyMetadata(0d, OnProgressChanged));

        public double Progress
        {
            get => (double)GetValue(ProgressProperty);
            set => SetValue(ProgressProperty, value);
        }

        private static void OnProgressChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SplashStyleProgressBar bar)
            {
                bar.UpdateFillWidth();
            }
        }

        public SplashStyleProgressBar()
        {
            InitializeComponent();
            // Before layout the track width is 0, so an update then is skipped; these two handlers
            // apply the value once a real width exists.
            Loaded += (_, _) => UpdateFillWidth();
            SizeChanged += (_, _) => UpdateFillWidth();
        }

        private void UpdateFillWidth()
        {
            var trackW = TrackGrid.ActualWidth;
            // An early exit leaves the fill at its previous width.
            if (trackW <= 0)
            {
                return;
            }

            // For example, 0.25 on a 200-wide track gives a 50-wide fill, 1.5 fills all 200, and
            // -0.2 gives 0.
            var t = System.Math.Clamp(Progress, 0.0, 1.0);
            FillBorder.Width = t * trackW;
        }
    }
}
