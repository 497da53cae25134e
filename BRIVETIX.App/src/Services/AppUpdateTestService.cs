/*
 * Update helpers for the splash, AppContext and the developer update panel. GetMevcutSurum reads
 * this build's version through AppVersionService. KontrolEtAsync asks the update check of the given
 * API address (the panel lets the address, key and version be edited) and returns a log text with
 * the answer; TryInAppInstallAsync downloads and installs an update through InAppUpdateService.
 * Neither throws: failures come back as false with their message.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using BRIVETIX.App.Config;
using BRIVETIX.ApiClient;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.Shared.Services;

namespace BRIVETIX.App.Services;

public static class AppUpdateTestService
{
    private static readonly AppVersionService Surum = new();

    public static string GetMevcutSurum() => Surum.GetVersion();

    public static async Task<(bool Tamam, string Log, ClientGuncellemeKontrolResponse? Kontrol)> KontrolEtAsync(
        string apiUrl,
        string istemciAnahtar,
        string mevcutSurum,
        string? kanal,
        string? platform,
        string? arch)
    {
        var log = new StringBuilder();
        log.AppendLine($"[{DateTime.Now:HH:mm:ss}] Guncelleme kontrolu");
        log.AppendLine("  API: " + apiUrl);
        log.AppendLine("  Mevcut surum: " + mevcutSurum);
        try
        {
            var response = await CreateApi(apiUrl).ClientGuncellemeKontrolAsync(
                istemciAnahtar,
                mevcutSurum,
                kanal ?? AppConfig.AppUpdate.Kanal,
                platform ?? AppConfig.AppUpdate.Platform,
                arch ?? AppConfig.AppUpdate.Arch);
            if (!response.Success || response.Data is null)
            {
                log.Append("  Kontrol basarisiz: " + (response.Message ?? "yanit yok"));
                return (false, log.ToString(), null);
            }

            var info = response.Data;
            if (!info.GuncellemeVar)
            {
                log.Append("  Guncelleme yok, surum guncel.");
            }
            else
            {
                log.AppendLine("  Yeni surum: " + info.YeniSurum + (info.Zorunlu ? " (zorunlu)" : string.Empty));
                log.AppendLine("  Guncelleme no: " + info.GuncellemeNo);
                log.Append("  Dosya: " + info.DosyaAdi + " " + info.DosyaBoyutu + " bayt");
            }

            return (true, log.ToString(), info);
        }
        catch (Exception ex)
        {
            log.Append("  Hata: " + ex.Message);
            return (false, log.ToString(), null);
        }
    }

    public static async Task<(bool Ok, string Mesaj)> TryInAppInstallAsync(
        string apiUrl,
        string istemciAnahtar,
        ClientGuncellemeKontrolResponse info,
        Window? owner)
    {
        try
        {
            await InAppUpdateService.DownloadAndInstallAsync(
                owner ?? System.Windows.Application.Current.MainWindow,
                CreateApi(apiUrl),
                istemciAnahtar,
                info);
            return (true, "Kurulum baslatildi, uygulama kapaniyor.");
        }
        catch (Exception ex)
        {
            return (false, "Guncelleme kurulamadi: " + ex.Message);
        }
    }

    /// <summary>The app's own client serves its own address; an edited address gets a new client.</summary>
    private static IBrivetixApiClient CreateApi(string apiUrl) =>
        string.Equals(apiUrl.Trim().TrimEnd('/'), AppConfig.BrivetixApi.BaseUrl, StringComparison.OrdinalIgnoreCase)
            ? AppContext.Current.Api
            : BrivetixApiClientFactory.Create(apiUrl.Trim(), null, AppConfig.BrivetixApi.RequestEncryptionKey);
}
