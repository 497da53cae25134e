/*
 * The help centre's "about" panel: the product name and the running version.
 */
using System.Windows.Controls;
using BRIVETIX.App.Services;

namespace BRIVETIX.App.Components.Panels;

public partial class AboutSettingsPanel : UserControl
{
    public AboutSettingsPanel()
    {
        InitializeComponent();
        SurumText.Text = "Sürüm " + AppUpdateTestService.GetMevcutSurum();
    }
}
