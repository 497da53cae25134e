/*
 * Code-behind for a WindowsNotification fixed to LogoRenkleri in markup; no extra behaviour.
 */
using System.Windows;
using System.Windows.Controls;
namespace BRIVETIX.App.Components.Notifications;

public partial class WindowsNotificationLogoRenkleri : UserControl
{
    public WindowsNotificationLogoRenkleri()
    {
        InitializeComponent();
    }
}
