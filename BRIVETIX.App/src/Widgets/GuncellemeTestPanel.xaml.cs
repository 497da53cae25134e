/*
 * Panel for checking for and installing application updates by hand. On load it fills its fields
 * from AppContext. The check button sends the API address, client key and version, which may have
 * been edited, to AppUpdateTestService.KontrolEtAsync and keeps the result in _sonKontrol. Both
 * install buttons need that result to report an available update, then ask for confirmation and
 * call TryInAppInstallAsync with the owning window. The checkbox swaps the version field to 1.0.0
 * and back, and messages go to the read-only log box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Services;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Widgets;

public partial class GuncellemeTestPanel : UserControl
{
    /// <summary>
    /// Version text saved when the simulation checkbox is ticked; null when there is nothing to
    /// restore.
    /// </summary>
    private string? _surumBeforeSimulate;
    /// <summary>
    /// Result of the last check; null until a check returns one, and overwritten by every later
    /// check, including one that returns null.
    /// </summary>
    private ClientGuncellemeKontrolResponse? _sonKontrol;

    public GuncellemeTestPanel()
    {
        InitializeComponent();
        // Fields are filled on Loaded rather than in the constructor; if Loaded fires again after
        // the control is re-added, the fields are refilled and the messages logged again.
        Loaded += (_, _) => VarsayilanlariYukle();
    }

    private void VarsayilanlariYukle()
    {
        TxtOrtam.Text = AppContext.Current.Environment;
        TxtApiUrl.Text = AppContext.Current.ApiBaseUrl;
        TxtAnahtar.Text = AppContext.Current.IstemciAnahtar;
        TxtMevcutSurum.Text = AppContext.Current.MevcutSurum;
        AppendLog("Test paneli hazir. Guncelleme uygulama icinde indirilir/kurulur (BRIVETIX.Update yok).");
        AppendLog("Gerekirse alani elle degistirebilirsiniz, sonra 'Guncelleme kontrol et'.");
    }

    private async void BtnKontrol_OnClick(object sender, RoutedEventArgs e)
    {
        // Disabling the button prevents a second check from running at the same time; finally
        // re-enables it even when the service throws.
        BtnKontrol.IsEnabled = false;
        try
        {
            var (tamam, log, kontrol) = await AppUpdateTestService.KontrolEtAsync(
                TxtApiUrl.Text,
                TxtAnahtar.Text,
                TxtMevcutSurum.Text, null, null, null);

            _sonKontrol = kontrol;
            AppendLog(log);
            if (tamam)
                AppendLog("--- Kontrol tamamlandi ---");
        }
        finally
        {
            BtnKontrol.IsEnabled = true;
        }
    }

    private async void BtnUpdateAc_OnClick(object sender, RoutedEventArgs e)
    {
        // Installing needs an earlier check that found an update; with no check yet, or
        // GuncellemeVar false, only a warning is shown.
        if (_sonKontrol == null || !_sonKontrol.GuncellemeVar)
        {
            AppNotificationService.ShowWarning(this, "BRIVETIX Güncelleme", "Once guncelleme kontrolu yapin.", null);
            return;
        }

        if (!BrivetixAppConfirm.Show(this, "Güncelleme testi", "Paket uygulama içinde indirilip kurulacak; uygulama kapanabilir. Devam?", "Evet", "Vazgeç", false))
            return;

        // Window.GetWindow returns null when the control is not hosted in a window, and that null
        // is passed on to the install call.
        var pencere = Window.GetWindow(this);
        var (ok, msg) = await AppUpdateTestService.TryInAppInstallAsync(
            TxtApiUrl.Text,
            TxtAnahtar.Text,
            _sonKontrol!,
            pencere);

        AppendLog($"[{DateTime.Now:HH:mm:ss}] In-app guncelleme");
        AppendLog("  " + msg);
        if (!ok)
            AppNotificationService.ShowWarning(this, "BRIVETIX Güncelleme", msg, null);
    }

    private async void BtnUpdateKapat_OnClick(object sender, RoutedEventArgs e)
    {
        if (_sonKontrol == null || !_sonKontrol.GuncellemeVar)
        {
            AppNotificationService.ShowWarning(this, "BRIVETIX Güncelleme", "Once guncelleme kontrolu yapin.", null);
            return;
        }

        if (!BrivetixAppConfirm.Show(this, "Güncelleme testi", "Canlı akış: paket indirilir, kurulur ve uygulama kapanır. Devam?", "Evet", "Vazgeç", false))
            return;

        var pencere = Window.GetWindow(this);
        var (ok, msg) = await AppUpdateTestService.TryInAppInstallAsync(
            TxtApiUrl.Text,
            TxtAnahtar.Text,
            _sonKontrol!,
            pencere);
        if (!ok)
            AppNotificationService.ShowWarning(this, "BRIVETIX Güncelleme", msg, null);
    }

    private void BtnLogTemizle_OnClick(object sender, RoutedEventArgs e)
    {
        TxtLog.Clear();
    }

    /// <summary>
    /// Handles both Checked and Unchecked. For example, with 2.3.1 in the field, checking saves
    /// 2.3.1 and shows 1.0.0; unchecking writes 2.3.1 back and clears the saved value. Unchecking
    /// with no saved value leaves the field unchanged.
    /// </summary>
    private void ChkEskiSurum_OnChanged(object sender, RoutedEventArgs e)
    {
        if (ChkEskiSurum.IsChecked == true)
        {
            _surumBeforeSimulate = TxtMevcutSurum.Text;
            TxtMevcutSurum.Text = "1.0.0";
            AppendLog("Mevcut surum 1.0.0 olarak ayarlandi (guncelleme bulma testi).");
        }
        else if (_surumBeforeSimulate != null)
        {
            TxtMevcutSurum.Text = _surumBeforeSimulate;
            _surumBeforeSimulate = null;
        }
    }

    private void AppendLog(string line)
    {
        // Scrolling to the end keeps the newest line in view.
        TxtLog.AppendText(line + Environment.NewLine);
        TxtLog.ScrollToEnd();
    }
}
