/*
 * The notifications page's list-and-detail layout: a searchable list card beside the detail card.
 */
using System.Windows.Controls;

namespace BRIVETIX.App.Components.Panels;

public partial class NotificationsWithItemsPanel : UserControl
{
    public NotificationsWithItemsPanel()
    {
        InitializeComponent();
    }
}
