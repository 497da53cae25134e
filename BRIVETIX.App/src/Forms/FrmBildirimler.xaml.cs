/*
 * Notifications page that shows either an empty-state card or the notification list, depending on
 * the HasNotifications dependency property. The two hosts always have opposite visibility, and the
 * card's refresh click only sets the property to true.
 */
using BRIVETIX.App.Components.Modals;
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Forms
{
    public partial class FrmBildirimler : UserControl
    {
        public static readonly DependencyProperty HasNotificationsProperty = DependencyProperty.Register(
            nameof(HasNotifications),
            typeof(bool),
            typeof(FrmBildirimler),
            new PropertyMetadata(false, OnHasNotificationsChanged));

        public FrmBildirimler()
        {
            InitializeComponent();
            // Needed at construction because the default value false raises no change callback, so
            // the empty state would not otherwise be applied.
            UpdateStateVisibility();
        }

        public bool HasNotifications
        {
            get => (bool)GetValue(HasNotificationsProperty);
            set => SetValue(HasNotificationsProperty, value);
        }

        private static void OnHasNotificationsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrmBildirimler control)
            {
                control.UpdateStateVisibility();
            }
        }

        private void UpdateStateVisibility()
        {
            EmptyStateHost.Visibility = HasNotifications ? Visibility.Collapsed : Visibility.Visible;
            NotificationsListPanel.Visibility = HasNotifications ? Visibility.Visible : Visibility.Collapsed;
        }
        private void EmptyStateCard_RefreshClick(object sender, RoutedEventArgs e)
        {
            HasNotifications = true;
        }
    }
}
