/*
 * Code-behind for a WindowsNotification fixed to Beyaz in markup; no extra behaviour.
 */
using System.Windows;
using System.Windows.Controls;
namespace BRIVETIX.App.Components.Notifications;

public partial class WindowsNotificationBeyaz : UserControl
{
    public WindowsNotificationBeyaz()
    {
        InitializeComponent();
    }
}
