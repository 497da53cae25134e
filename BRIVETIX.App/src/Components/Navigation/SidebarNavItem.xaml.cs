/*
 * Renders one sidebar section as a rounded, clickable row with an icon and a title, and paints it
 * in one of three states: active, hovered or plain. The state comes from IsActive and IsHovered,
 * which the owning sidebar sets. All appearance-related dependency properties feed into
 * ApplyAppearance through one change callback, but only after the control has loaded. A click
 * raises ItemClick with MenuKey so the owner can decide what to select.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Navigation
{
    public partial class SidebarNavItem : UserControl
    {
        /// <summary>
        /// Registered without a change callback, so changing the key does not repaint; it is read
        /// only when the row is clicked and when the owner matches keys.
        /// </summary>
        public static readonly DependencyProperty MenuKeyProperty =
            DependencyProperty.Register(nameof(MenuKey), typeof(string), typeof(SidebarNavItem),
                new PropertyMetadata(string.Empty));

        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register(nameof(Title), typeof(string), typeof(SidebarNavItem),
                new PropertyMetadata(string.Empty, OnAppearanceChanged));

        public static readonly DependencyProperty IconSourceProperty =
            DependencyProperty.Register(nameof(IconSource), typeof(string), typeof(SidebarNavItem),
                new PropertyMetadata(string.Empty, OnAppearanceChanged));

        public static readonly DependencyProperty IconWidthProperty =
            DependencyProperty.Register(nameof(IconWidth), typeof(double), typeof(SidebarNavItem),
                new PropertyMetadata(21.0, OnAppearanceChanged));

        public static readonly DependencyProperty IconHeightProperty =
            DependencyProperty.Register(nameof(IconHeight), typeof(double), typeof(SidebarNavItem),
                new PropertyMetadata(21.0, OnAppearanceChanged));

        public static readonly DependencyProperty IsActiveProperty =
            DependencyProperty.Register(nameof(IsActive), typeof(bool), typeof(SidebarNavItem),
                new PropertyMetadata(false, OnAppearanceChanged));

        public static readonly DependencyProperty IsHoveredProperty =
            DependencyProperty.Register(nameof(IsHovered), typeof(bool), typeof(SidebarNavItem),
                new PropertyMetadata(false, OnAppearanceChanged));

        /// <summary>
        /// Set once in the Loaded handler; until then property callbacks are ignored, so values set
        /// from markup are applied together when the control appears.
        /// </summary>
        private bool _isLoaded;

        public event EventHandler<string> ItemClick;

        public string MenuKey
        {
            get => (string)GetValue(MenuKeyProperty);
            set => SetValue(MenuKeyProperty, value);
        }

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public string IconSource
        {
            get => (string)GetValue(IconSourceProperty);
            set => SetValue(IconSourceProperty, value);
        }

        public double IconWidth
        {
            get => (double)GetValue(IconWidthProperty);
            set => SetValue(IconWidthProperty, value);
        }

        public double IconHeight
        {
            get => (double)GetValue(IconHeightProperty);
            set => SetValue(IconHeightProperty, value);
        }

        public bool IsActive
        {
            get => (bool)GetValue(IsActiveProperty);
            set => SetValue(IsActiveProperty, value);
        }

        public bool IsHovered
        {
            get => (bool)GetValue(IsHoveredProperty);
            set => SetValue(IsHoveredProperty, value);
        }

        public SidebarNavItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Applies the full appearance once, covering every property value set before loading,
        /// because OnAppearanceChanged skipped those changes.
        /// </summary>
        private void SidebarNavItem_Loaded(object sender, RoutedEventArgs e)
        {
            _isLoaded = true;
            ApplyAppearance();
        }

        private static void OnAppearanceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SidebarNavItem item && item._isLoaded)
            {
                item.ApplyAppearance();
            }
        }

        /// <summary>
        /// Hover colouring is not decided here: a plain row returns at once and waits for the owner
        /// to set IsHovered, while an active row only repaints its current state.
        /// </summary>
        private void ItemBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            if (!IsActive)
            {
                return;
            }

            ApplyAppearance();
        }

        private void ItemBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!IsActive)
            {
                return;
            }

            ApplyAppearance();
        }

        private void ApplyAppearance()
        {
            TitleText.Text = Title;
            IconView.Width = IconWidth;
            IconView.Height = IconHeight;

            // Active is checked first, so an active row ignores IsHovered; active and hovered rows
            // both take the icon path that SidebarNavTokens.GetActiveIconSource returns for
            // IconSource, while the plain row uses IconSource as given.
            if (IsActive)
            {
                ItemBorder.Background = SidebarNavTokens.CloneBrush("#0073FD");
                TitleText.Foreground = SidebarNavTokens.CloneBrush("#FFFFFF");
                SetIcon(SidebarNavTokens.GetActiveIconSource(IconSource));
                return;
            }

            if (IsHovered)
            {
                ItemBorder.Background = SidebarNavTokens.CloneBrush("#7CB3FF");
                TitleText.Foreground = SidebarNavTokens.CloneBrush("#FFFFFF");
                SetIcon(SidebarNavTokens.GetActiveIconSource(IconSource));
                return;
            }

            // The plain state is the only one that uses the shared transparent brush rather than a
            // colour string.
            ItemBorder.Background = SidebarNavTokens.TransparentBackgroundBrush;
            TitleText.Foreground = SidebarNavTokens.CloneBrush("#BBBDC1");
            SetIcon(IconSource);
        }

        private void SetIcon(string path)
        {
            // A null, empty or blank path clears the icon instead of building a Uri;
            // RelativeOrAbsolute accepts both relative resource paths and absolute URIs.
            IconView.Source = string.IsNullOrWhiteSpace(path) ? null : new Uri(path, UriKind.RelativeOrAbsolute);
            IconView.Opacity = 1;
        }

        private void RootButton_Click(object sender, RoutedEventArgs e)
        {
            // MenuKey defaults to an empty string, so a row with no key set raises nothing when
            // clicked.
            if (!string.IsNullOrEmpty(MenuKey))
            {
                ItemClick?.Invoke(this, MenuKey);
            }
        }
    }
}
