/*
 * Hosts six section items and the footer, keeps the active and hovered section keys, and pushes
 * them into each item's IsActive and IsHovered flags through UpdateNavVisuals. Item clicks are
 * raised again as NavItemClick with the item's key, and footer clicks as SettingsClick,
 * AccountClick and NotificationClick, so callers subscribe only here. Hover is found by
 * hit-testing the pointer against each item inside the panel. The host picks the active section by
 * calling SetActiveKey, which also updates the footer and clears hover in both.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace BRIVETIX.App.Components.Navigation
{
    public partial class MainSidebar : UserControl
    {
        private string _activeMenuKey = "overview";
        /// <summary>
        /// Fixed order used for hit-testing and visual updates; it is filled in the constructor
        /// after InitializeComponent, because the named items exist only from then on.
        /// </summary>
        private readonly SidebarNavItem[] _navItems;
        private string _hoverMenuKey;

        public event EventHandler<string> NavItemClick;
        public event EventHandler SettingsClick;
        public event EventHandler AccountClick;
        public event EventHandler NotificationClick;

        public MainSidebar()
        {
            InitializeComponent();

            _navItems = new[]
            {
                OverviewNavItem,
                TagsNavItem,
                OpportunitiesNavItem,
                MetricsNavItem,
                AiNavItem,
                StoreNavItem
            };

            foreach (var navItem in _navItems)
            {
                navItem.ItemClick += OnNavItemClick;
            }

            NavItemsPanel.MouseMove += NavItemsPanel_MouseMove;
            NavItemsPanel.MouseLeave += NavItemsPanel_MouseLeave;
            Footer.SettingsClick += (_, _) => SettingsClick?.Invoke(this, EventArgs.Empty);
            Footer.AccountClick += (_, _) => AccountClick?.Invoke(this, EventArgs.Empty);
            Footer.NotificationClick += (_, _) => NotificationClick?.Invoke(this, EventArgs.Empty);
            Loaded += OnLoaded;
        }

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Loaded can run again when the control re-enters the visual tree, and each time the
            // selection goes back to overview.
            NavScrollViewer.ScrollToTop();
            SetActiveKey("overview");
        }

        public void SetNotificationCount(int count)
        {
            Footer.NotificationCount = count;
        }

        public void RefreshProfileImage()
        {
            Footer.ApplyProfileImage();
        }

        /// <summary>
        /// A key such as settings matches no nav item, so no section is highlighted while the
        /// footer lights that utility; a section key clears the footer's active utility instead.
        /// </summary>
        public void SetActiveKey(string key)
        {
            _activeMenuKey = key;
            _hoverMenuKey = null;
            UpdateNavVisuals();
            Footer.SetActiveUtilityKey(key);
            Footer.ClearHover();
        }

        private void OnNavItemClick(object sender, string key)
        {
            NavItemClick?.Invoke(this, key);
        }

        private void NavItemsPanel_MouseMove(object sender, MouseEventArgs e)
        {
            var position = e.GetPosition(NavItemsPanel);
            string nextHover = null;

            foreach (var navItem in _navItems)
            {
                // Bounds are rebuilt from each item's current position in the panel on every move,
                // so they stay correct after scrolling or resizing; the first item that contains
                // the point wins.
                var topLeft = navItem.TranslatePoint(new Point(0, 0), NavItemsPanel);
                var bounds = new Rect(topLeft.X, topLeft.Y, navItem.ActualWidth, navItem.ActualHeight);
                if (bounds.Contains(position))
                {
                    nextHover = navItem.MenuKey;
                    break;
                }
            }

            // The active item never shows hover.
            if (nextHover == _activeMenuKey)
            {
                nextHover = null;
            }

            // Returning when hover is unchanged avoids repainting every item on each mouse move
            // within the same row.
            if (_hoverMenuKey == nextHover)
            {
                return;
            }

            _hoverMenuKey = nextHover;
            UpdateNavVisuals();
        }

        private void NavItemsPanel_MouseLeave(object sender, MouseEventArgs e)
        {
            if (_hoverMenuKey == null)
            {
                return;
            }

            _hoverMenuKey = null;
            UpdateNavVisuals();
        }

        private void UpdateNavVisuals()
        {
            foreach (var navItem in _navItems)
            {
                var isActive = navItem.MenuKey == _activeMenuKey;
                navItem.IsActive = isActive;
                navItem.IsHovered = !isActive && navItem.MenuKey == _hoverMenuKey;
            }
        }
    }
}
