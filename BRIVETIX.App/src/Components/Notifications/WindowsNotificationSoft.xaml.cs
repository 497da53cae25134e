/*
 * Code-behind whose only work is building the control from its XAML.
 */
using System.Windows.Controls;
namespace BRIVETIX.App.Components.Notifications;
public partial class WindowsNotificationSoft : UserControl
{
    public WindowsNotificationSoft()
    {
        // Without this generated call, the control shows no content.
        InitializeComponent();
    }
}
