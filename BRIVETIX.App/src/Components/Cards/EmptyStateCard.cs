/*
 * The notifications page's empty-state card under the name the page uses: the same control as
 * NotificationsEmptyStateCard, with its layout and RefreshClick.
 */
using BRIVETIX.App.Components.Panels;

namespace BRIVETIX.App.Components.Cards;

public class EmptyStateCard : NotificationsEmptyStateCard
{
}
