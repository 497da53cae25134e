/*
 * Forwards the inner ghost button's Click as a bubbling ResetClick with this control as source,
 * letting an ancestor handle the no-results button press without referencing the button inside.
 */
using System.Windows;
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Panels;

public partial class NotificationsListSearchEmptyState : UserControl
{
    public static readonly RoutedEvent ResetClickEvent = EventManager.RegisterRoutedEvent(
        nameof(ResetClick),
        RoutingStrategy.Bubble,
        typeof(RoutedEventHandler),
        typeof(NotificationsListSearchEmptyState));

    public NotificationsListSearchEmptyState()
    {
        InitializeComponent();
    }

    public event RoutedEventHandler ResetClick
    {
        add => AddHandler(ResetClickEvent, value);
        remove => RemoveHandler(ResetClickEvent, value);
    }

    private void ResetButton_Click(object sender, RoutedEventArgs e)
    {
        RaiseEvent(new RoutedEventArgs(ResetClickEvent, this));
    }
}
