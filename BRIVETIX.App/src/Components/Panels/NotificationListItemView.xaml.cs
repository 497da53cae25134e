/*
 * Displays one notification row whose content and look come entirely from ten dependency
 * properties, and reports a left-button release anywhere on the row as a bubbling ItemClick. Every
 * property shares one change callback that re-runs UpdateVisuals, which copies all values into the
 * named elements in code rather than through bindings. Selection drives the title weight, border
 * brushes and padding, unread drives the dot, and the icon is handed to SettingsHeaderIconHelper
 * on each refresh.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BRIVETIX.App.Constants;

namespace BRIVETIX.App.Components.Panels;

public partial class NotificationListItemView : UserControl
{
    /// <summary>
    /// Each property below registers OnVisualChanged, so changing any single value repaints the
    /// whole row; the defaults declared here only reach the screen through the constructor's
    /// explicit UpdateVisuals call.
    /// </summary>
    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title),
        typeof(string),
        typeof(NotificationListItemView),
        new PropertyMetadata(string.Empty, OnVisualChanged));

    public static readonly DependencyProperty PreviewProperty = DependencyProperty.Register(
        nameof(Preview),
        typeof(string),
        typeof(NotificationListItemView),
        new PropertyMetadata(string.Empty, OnVisualChanged));

    public static readonly DependencyProperty TimeAgoProperty = DependencyProperty.Register(
        nameof(TimeAgo),
        typeof(string),
        typeof(NotificationListItemView),
        new PropertyMetadata(string.Empty, OnVisualChanged));

    public static readonly DependencyProperty CategoryLabelProperty = DependencyProperty.Register(
        nameof(CategoryLabel),
        typeof(string),
        typeof(NotificationListItemView),
        new PropertyMetadata(string.Empty, OnVisualChanged));

    public static readonly DependencyProperty CategoryBackgroundProperty = DependencyProperty.Register(
        nameof(CategoryBackground),
        typeof(Brush),
        typeof(NotificationListItemView),
        new PropertyMetadata(Brushes.Transparent, OnVisualChanged));

    public static readonly DependencyProperty CategoryForegroundProperty = DependencyProperty.Register(
        nameof(CategoryForeground),
        typeof(Brush),
        typeof(NotificationListItemView),
        new PropertyMetadata(Brushes.Black, OnVisualChanged));

    public static readonly DependencyProperty IconSourceProperty = DependencyProperty.Register(
        nameof(IconSource),
        typeof(string),
        typeof(NotificationListItemView),
        new PropertyMetadata(string.Empty, OnVisualChanged));

    public static readonly DependencyProperty IconBackgroundProperty = DependencyProperty.Register(
        nameof(IconBackground),
        typeof(Brush),
        typeof(NotificationListItemView),
        new PropertyMetadata(Brushes.Transparent, OnVisualChanged));

    public static readonly DependencyProperty IsSelectedProperty = DependencyProperty.Register(
        nameof(IsSelected),
        typeof(bool),
        typeof(NotificationListItemView),
        new PropertyMetadata(false, OnVisualChanged));

    public static readonly DependencyProperty IsUnreadProperty = DependencyProperty.Register(
        nameof(IsUnread),
        typeof(bool),
        typeof(NotificationListItemView),
        new PropertyMetadata(false, OnVisualChanged));

    /// <summary>
    /// Bubbling lets a list or page above the rows catch ItemClick from many rows with one handler
    /// and tell them apart by the event source.
    /// </summary>
    public static readonly RoutedEvent ItemClickEvent = EventManager.RegisterRoutedEvent(
        nameof(ItemClick),
        RoutingStrategy.Bubble,
        typeof(RoutedEventHandler),
        typeof(NotificationListItemView));

    public NotificationListItemView()
    {
        // InitializeComponent must run first because UpdateVisuals writes to named elements that
        // are null until the markup loads; the explicit call after it is needed because property
        // callbacks fire only on a change, so without it the unread dot would stay visible and
        // padding and brushes would stay unset until some property changed.
        InitializeComponent();
        UpdateVisuals();
    }

    public event RoutedEventHandler ItemClick
    {
        add => AddHandler(ItemClickEvent, value);
        remove => RemoveHandler(ItemClickEvent, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string Preview
    {
        get => (string)GetValue(PreviewProperty);
        set => SetValue(PreviewProperty, value);
    }

    public string TimeAgo
    {
        get => (string)GetValue(TimeAgoProperty);
        set => SetValue(TimeAgoProperty, value);
    }

    public string CategoryLabel
    {
        get => (string)GetValue(CategoryLabelProperty);
        set => SetValue(CategoryLabelProperty, value);
    }

    public Brush CategoryBackground
    {
        get => (Brush)GetValue(CategoryBackgroundProperty);
        set => SetValue(CategoryBackgroundProperty, value);
    }

    public Brush CategoryForeground
    {
        get => (Brush)GetValue(CategoryForegroundProperty);
        set => SetValue(CategoryForegroundProperty, value);
    }

    public string IconSource
    {
        get => (string)GetValue(IconSourceProperty);
        set => SetValue(IconSourceProperty, value);
    }

    public Brush IconBackground
    {
        get => (Brush)GetValue(IconBackgroundProperty);
        set => SetValue(IconBackgroundProperty, value);
    }

    public bool IsSelected
    {
        get => (bool)GetValue(IsSelectedProperty);
        set => SetValue(IsSelectedProperty, value);
    }

    public bool IsUnread
    {
        get => (bool)GetValue(IsUnreadProperty);
        set => SetValue(IsUnreadProperty, value);
    }

    private static void OnVisualChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // The type check guards the shared static callback, which WPF hands the owner typed only
        // as DependencyObject.
        if (d is NotificationListItemView view)
        {
            view.UpdateVisuals();
        }
    }

    /// <summary>
    /// Rewrites every element on each call, so the result depends only on the current property
    /// values, never on which property changed or the order they were set in.
    /// </summary>
    private void UpdateVisuals()
    {
        TitleText.Text = Title;
        PreviewText.Text = Preview;
        TimeText.Text = TimeAgo;
        CategoryText.Text = CategoryLabel;
        CategoryBadge.Background = CategoryBackground;
        CategoryText.Foreground = CategoryForeground;
        IconBackgroundBorder.Background = IconBackground;
        // Example: IsUnread true and IsSelected false gives a visible dot, a Medium title, a
        // transparent background and border, and ListItemPadding.
        UnreadDot.Visibility = IsUnread ? Visibility.Visible : Visibility.Collapsed;
        TitleText.FontWeight = IsSelected ? FontWeights.SemiBold : FontWeights.Medium;

        // Both branches keep the markup's BorderThickness of 1 and only swap the brush, so an
        // unselected row still reserves the border space; padding comes from separate active and
        // normal tokens.
        if (IsSelected)
        {
            RootBorder.Background = NotificationsPageTokens.ListItemActiveBackgroundBrush;
            RootBorder.BorderBrush = NotificationsPageTokens.ListItemActiveBorderBrush;
            RootBorder.Padding = NotificationsPageTokens.ListItemPaddingActive;
        }
        else
        {
            RootBorder.Background = Brushes.Transparent;
            RootBorder.BorderBrush = Brushes.Transparent;
            RootBorder.Padding = NotificationsPageTokens.ListItemPadding;
        }

        // The icon is reapplied on every property change, not only when IconSource changes,
        // passing both the Image and the SvgViewbox with the fixed size argument.
        SettingsHeaderIconHelper.Apply(IconImage, IconView, IconSource, 22d);
    }

    private void Root_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
        // The row itself is the source, so handlers see which item was clicked even when the
        // release lands on a child TextBlock or the icon.
        RaiseEvent(new RoutedEventArgs(ItemClickEvent, this));
    }
}
