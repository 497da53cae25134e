/*
 * Turns the inner ghost button's Click into the card's own bubbling RefreshClick, raised with the
 * card as source, so a parent can react to the empty-section button without reaching into the
 * card's named children.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Panels;

/// <summary>
/// Boş durum kartı.
/// Ghost buton RefreshClick event'i ile dışarı bildirir.
/// </summary>
public partial class NotificationsEmptyStateCard : UserControl
{
    public static readonly RoutedEvent RefreshClickEvent = EventManager.RegisterRoutedEvent(
        nameof(RefreshClick),
        RoutingStrategy.Bubble,
        typeof(RoutedEventHandler),
        typeof(NotificationsEmptyStateCard));

    public NotificationsEmptyStateCard()
    {
        InitializeComponent();
    }

    public event RoutedEventHandler RefreshClick
    {
        add => AddHandler(RefreshClickEvent, value);
        remove => RemoveHandler(RefreshClickEvent, value);
    }

    private void RefreshButton_Click(object sender, RoutedEventArgs e)
    {
        RaiseEvent(new RoutedEventArgs(RefreshClickEvent, this));
    }
}
