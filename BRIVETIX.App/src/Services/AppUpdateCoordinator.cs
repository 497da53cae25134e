/*
 * Background update check, started once by App after the main window opens. When
 * AppConfig.AppUpdate.Etkin is set it waits IlkKontrolGecikmeSaniye, then asks the update check
 * every KontrolAraligiDakika on the UI thread. A mandatory update is offered until it is accepted;
 * an optional one that is put off ("Bugün sorma") is not offered again that day. An accepted update
 * is downloaded and installed through InAppUpdateService, and an install failure shows its error.
 * A failed check (server unreachable) is skipped until the next round.
 */
using System;
using System.Threading.Tasks;
using BRIVETIX.App.Config;
using BRIVETIX.App.Forms;

namespace BRIVETIX.App.Services;

public sealed class AppUpdateCoordinator
{
    private bool _basladi;
    private DateTime? _ertelenenGun;

    private AppUpdateCoordinator()
    {
    }

    public static AppUpdateCoordinator Instance { get; } = new();

    public void Baslat()
    {
        if (_basladi || !AppConfig.AppUpdate.Etkin)
            return;

        _basladi = true;
        _ = DonguAsync();
    }

    private async Task DonguAsync()
    {
        await Task.Delay(TimeSpan.FromSeconds(Math.Max(0, AppConfig.AppUpdate.IlkKontrolGecikmeSaniye)));
        while (true)
        {
            await KontrolEtAsync();
            await Task.Delay(TimeSpan.FromMinutes(Math.Max(1, AppConfig.AppUpdate.KontrolAraligiDakika)));
        }
    }

    private async Task KontrolEtAsync()
    {
        var ctx = AppContext.Current;
        var ayar = AppConfig.AppUpdate;
        Shared.Models.Responses.ClientGuncellemeKontrolResponse? info;
        try
        {
            var response = await ctx.Api.ClientGuncellemeKontrolAsync(ctx.IstemciAnahtar, ctx.MevcutSurum, ayar.Kanal, ayar.Platform, ayar.Arch);
            info = response.Success ? response.Data : null;
        }
        catch (Exception)
        {
            return;
        }

        if (info is not { GuncellemeVar: true })
            return;

        var owner = System.Windows.Application.Current?.MainWindow;
        if (info.Zorunlu)
        {
            if (!FrmGuncellemeBildirimDialog.ShowZorunlu(owner, ctx.MevcutSurum, info))
                return;
        }
        else
        {
            if (_ertelenenGun == DateTime.Today)
                return;

            if (!FrmGuncellemeBildirimDialog.ShowOptional(owner, ctx.MevcutSurum, info))
            {
                _ertelenenGun = DateTime.Today;
                return;
            }
        }

        try
        {
            await InAppUpdateService.DownloadAndInstallAsync(owner!, ctx.Api, ctx.IstemciAnahtar, info);
        }
        catch (Exception ex)
        {
            FrmGuncellemeBildirimDialog.ShowHata(owner, ex.Message);
        }
    }
}
