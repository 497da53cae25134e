/*
 * Draws the three utility buttons below the sidebar, tracks which one is hovered and which is
 * active, and raises a click event for each. Hover comes from each border's own mouse events,
 * while the active utility is set from outside through SetActiveUtilityKey; UpdateVisuals lights a
 * button when either one names it. The notification badge follows the NotificationCount dependency
 * property, and the account avatar is refreshed whenever the profile photo provider reports a
 * change.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace BRIVETIX.App.Components.Navigation
{
    public partial class SidebarFooter : UserControl
    {
        /// <summary>
        /// Changes go through OnNotificationCountChanged; the registered default does not fire that
        /// callback, so the constructor draws the badge itself.
        /// </summary>
        public static readonly DependencyProperty NotificationCountProperty =
            DependencyProperty.Register(nameof(NotificationCount), typeof(int), typeof(SidebarFooter),
                new PropertyMetadata(6, OnNotificationCountChanged));

        private static readonly Brush UtilityHoverBrush =
            new SolidColorBrush((Color)ColorConverter.ConvertFromString("#F3F6FB"));

        private string _hoverUtilityKey;
        private string _activeUtilityKey;

        public event EventHandler SettingsClick;
        public event EventHandler AccountClick;
        public event EventHandler NotificationClick;

        public int NotificationCount
        {
            get => (int)GetValue(NotificationCountProperty);
            set => SetValue(NotificationCountProperty, value);
        }

        /// <summary>
        /// Runs after the field initializer has created the brush; freezing it lets every footer
        /// instance share that one brush, which can then never be modified.
        /// </summary>
        static SidebarFooter()
        {
            UtilityHoverBrush.Freeze();
        }

        public SidebarFooter()
        {
            InitializeComponent();
            UpdateNotificationBadge();
            // Each footer subscribes to the shared provider, so the avatar follows photo changes
            // without the host calling ApplyProfileImage.
            Services.ProfilFotoProvider.Current.Changed += (_, _) => ApplyProfileImage();
            ApplyProfileImage();
        }

        public void ApplyProfileImage()
        {
            Services.ProfilFotoProvider.ApplyToBrush(AccountAvatarBrush, Services.ProfilFotoProvider.Current.CurrentImage);
        }

        public void SetActiveUtilityKey(string key)
        {
            // Only these three keys are kept; any section key, null included, clears the active
            // utility, so overview gives null.
            _activeUtilityKey = key == "settings" || key == "account" || key == "notifications"
                ? key
                : null;

            UpdateVisuals();
        }

        public void ClearHover()
        {
            _hoverUtilityKey = null;
            UpdateVisuals();
        }

        private static void OnNotificationCountChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is SidebarFooter footer)
            {
                footer.UpdateNotificationBadge();
            }
        }

        private void UpdateNotificationBadge()
        {
            // Zero or a negative count hides the badge; above 99 the text is capped, so 150 shows
            // 99+ while 42 shows 42.
            if (NotificationCount <= 0)
            {
                NotificationBadge.Visibility = Visibility.Collapsed;
                return;
            }

            NotificationBadge.Visibility = Visibility.Visible;
            NotificationBadgeText.Text = NotificationCount > 99 ? "99+" : NotificationCount.ToString();
        }

        private void UpdateVisuals()
        {
            // Settings also sets its icon back to the 0.7 opacity from the markup when it is
            // neither hovered nor active.
            var settingsActive = _hoverUtilityKey == "settings" || _activeUtilityKey == "settings";
            SettingsIcon.Opacity = settingsActive ? 1.0 : 0.7;
            SettingsBorder.Background = settingsActive ? UtilityHoverBrush : Brushes.Transparent;

            var notificationActive = _hoverUtilityKey == "notifications" || _activeUtilityKey == "notifications";
            NotificationBorder.Background = notificationActive ? UtilityHoverBrush : Brushes.Transparent;

            var accountActive = _hoverUtilityKey == "account" || _activeUtilityKey == "account";
            AccountBorder.Background = accountActive ? UtilityHoverBrush : Brushes.Transparent;
        }

        private void SettingsBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            _hoverUtilityKey = "settings";
            UpdateVisuals();
        }

        private void AccountBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            _hoverUtilityKey = "account";
            UpdateVisuals();
        }

        private void NotificationBorder_MouseEnter(object sender, MouseEventArgs e)
        {
            _hoverUtilityKey = "notifications";
            UpdateVisuals();
        }

        /// <summary>
        /// All three borders share this handler, and it clears hover whichever one was left.
        /// </summary>
        private void UtilityBorder_MouseLeave(object sender, MouseEventArgs e)
        {
            _hoverUtilityKey = null;
            UpdateVisuals();
        }

        private void SettingsBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            SettingsClick?.Invoke(this, EventArgs.Empty);
        }

        private void NotificationBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            NotificationClick?.Invoke(this, EventArgs.Empty);
        }

        private void AccountBorder_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            AccountClick?.Invoke(this, EventArgs.Empty);
        }
    }
}
