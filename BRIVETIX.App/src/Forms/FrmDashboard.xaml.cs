/*
 * Sets up the dashboard page: a scope switch that only relabels its caption, drag-scrollable quick
 * cards with edge fades, and a one-time fill of the story carousel. Dragging is a small state
 * machine over _dragCandidate and _isDragging. A left press arms it, movement past DragThreshold
 * starts it and captures the mouse, and release or lost capture ends it through EndDrag. The fades
 * are recomputed on load and on every ScrollChanged, so they follow drags as well as any other
 * scrolling.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Components.Widgets;

namespace BRIVETIX.App.Forms
{
    public partial class FrmDashboard
    {
        /// <summary>
        /// Pointer position and HorizontalOffset recorded at press. Every drag move is measured
        /// from these, not from the previous move.
        /// </summary>
        private Point _dragStart;
        private double _dragStartOffset;
        private bool _isDragging;
        /// <summary>
        /// Set by any left press on the strip; _isDragging only becomes true once the pointer has
        /// moved far enough.
        /// </summary>
        private bool _dragCandidate;
        /// <summary>
        /// Horizontal pixels the pointer must move before a press turns into a drag, so small
        /// jitter during a click still reaches the cards.
        /// </summary>
        private const double DragThreshold = 6.0;

        public FrmDashboard()
        {
            InitializeComponent();

            ScopeSwitch.Toggled += (_, isOn) =>
            {
                // Off maps to the same caption the XAML starts with.
                ScopeText.Text = isOn ? "Bu Cihaz" : "Tüm Eczane";
            };

            QuickCardsScroll.PreviewMouseLeftButtonDown += QuickCardsScroll_PreviewMouseLeftButtonDown;
            QuickCardsScroll.PreviewMouseMove += QuickCardsScroll_PreviewMouseMove;
            QuickCardsScroll.PreviewMouseLeftButtonUp += QuickCardsScroll_PreviewMouseLeftButtonUp;
            // Losing the strip's own capture ends the drag, so no armed state is left behind. A card
            // element losing its capture to the strip bubbles here too and is ignored.
            QuickCardsScroll.LostMouseCapture += (_, e) =>
            {
                if (ReferenceEquals(e.OriginalSource, QuickCardsScroll)) EndDrag();
            };

            Loaded += FrmDashboard_Loaded;
        }

        private void DestekAlButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing unless the page is hosted in FrmMain.
            if (Window.GetWindow(this) is FrmMain main)
            {
                main.NavigateToYardimMerkezi("destek");
            }
        }

        private void QuickCardsScroll_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The press is left unhandled, so a card click still works if the pointer never passes
            // the threshold.
            _dragCandidate = true;
            _dragStart = e.GetPosition(QuickCardsScroll);
            _dragStartOffset = QuickCardsScroll.HorizontalOffset;
        }

        private void QuickCardsScroll_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (!_dragCandidate || e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            Point position = e.GetPosition(QuickCardsScroll);
            double dx = position.X - _dragStart.X;

            // Example: press at X=100 and move to X=107, so dx=7 > 6 and dragging starts. Capture
            // keeps move events coming even if the pointer leaves the strip.
            if (!_isDragging && Math.Abs(dx) > DragThreshold)
            {
                _isDragging = true;
                QuickCardsScroll.CaptureMouse();
                QuickCardsScroll.Cursor = System.Windows.Input.Cursors.SizeWE;
            }

            if (_isDragging)
            {
                // The content follows the pointer: a start offset of 100 with dx=−40 scrolls to
                // 140. ScrollViewer clamps values outside 0..ScrollableWidth.
                QuickCardsScroll.ScrollToHorizontalOffset(_dragStartOffset - dx);
                e.Handled = true;
            }
        }

        private void QuickCardsScroll_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_isDragging)
            {
                // Swallowing the release after a real drag keeps the card under the pointer from
                // treating it as a click.
                e.Handled = true;
            }

            EndDrag();
        }

        private void EndDrag()
        {
            _dragCandidate = false;
            if (_isDragging)
            {
                // Cleared before ReleaseMouseCapture because releasing raises LostMouseCapture,
                // which calls EndDrag again; the second call then finds nothing to undo.
                _isDragging = false;
                QuickCardsScroll.ReleaseMouseCapture();
                QuickCardsScroll.Cursor = System.Windows.Input.Cursors.Arrow;
            }
        }

        private void FrmDashboard_Loaded(object sender, RoutedEventArgs e)
        {
            PopulateStories();
            UpdateQuickCardsFade();
        }

        private void PopulateStories()
        {
            // Loaded can fire again when the page is re-added to the visual tree. This guard keeps
            // the stories from being set twice.
            if (StoriesCarousel.Items.Count > 0) return;

            ImageSource post = DashboardStoriesCarousel.LoadImage("Assets/Images/Dashboard/post.jpg");
            ImageSource post2 = DashboardStoriesCarousel.LoadImage("Assets/Images/Dashboard/post2.jpg");
            ImageSource avatar = DashboardStoriesCarousel.LoadImage("Assets/Images/UserAvatar.png");

            string[] labels =
            [
                "Yeni Özellik", "Kampanya", "İpucu", "Güncelleme",
                "Ortak", "Yazıcı", "Bakım", "Webinar",
                "Eğitim", "Duyuru", "Sürüm Notu", "Etkinlik",
                "Anket", "Fırsat", "Yenilik", "Destek",
                "Rehber", "Hatırlatma", "Bilgilendirme", "Ödül"
            ];

            string[] links =
            [
                "https://www.labelapp.example/",
                "https://www.labelapp.example/kampanya",
                "https://www.labelapp.example/ipuclari",
                "https://www.labelapp.example/guncellemeler",
                "https://www.partnerfirm.example/",
                "https://www.labelapp.example/yazici",
                "https://www.labelapp.example/bakim",
                "https://www.labelapp.example/webinar",
                "https://www.labelapp.example/egitim",
                "https://www.labelapp.example/duyurular",
                "https://www.labelapp.example/surum-notlari",
                "https://www.labelapp.example/etkinlikler",
                "https://www.labelapp.example/anket",
                "https://www.labelapp.example/firsatlar",
                "https://www.labelapp.example/yenilikler",
                "https://www.labelapp.example/destek",
                "https://www.labelapp.example/rehber",
                "https://www.labelapp.example/hatirlatma",
                "https://www.labelapp.example/bilgilendirme",
                "https://www.labelapp.example/odul"
            ];

            double[] durations =
            [
                7,8,7.5,8,7,7.5,8,7,7.5,8,
                7,7.5,8,7,7.5,8,7,7.5,8,7
            ];

            // labels, links and durations are parallel arrays read by the same index, so links and
            // durations need at least as many entries as labels.
            var items = new DashboardStoryItem[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                // Even indices show post and odd ones post2; every item shares the same avatar.
                ImageSource viewer = i % 2 == 0 ? post : post2;
                items[i] = new DashboardStoryItem
                {
                    Label = labels[i],
                    Image = avatar,
                    ViewerImage = viewer,
                    LinkUrl = links[i],
                    DurationSeconds = durations[i]
                };
            }

            StoriesCarousel.SetStories(items);
        }

        private void QuickCardsScroll_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            UpdateQuickCardsFade();
        }

        private void UpdateQuickCardsFade()
        {
            // The 0.5 tolerance absorbs fractional offsets. Example: with ScrollableWidth 300,
            // offset 0 shows only the right fade, 150 shows both, and 300 shows only the left.
            // When all cards fit (width 0), both fades stay hidden.
            double max = QuickCardsScroll.ScrollableWidth;
            bool hasLeft = QuickCardsScroll.HorizontalOffset <= 0.5;
            bool hasRight = QuickCardsScroll.HorizontalOffset >= max - 0.5;
            QuickCardsFadeLeft.Visibility = (max > 0.5 && !hasLeft) ? Visibility.Visible : Visibility.Collapsed;
            QuickCardsFadeRight.Visibility = (max > 0.5 && !hasRight) ? Visibility.Visible : Visibility.Collapsed;
        }
    }
}
