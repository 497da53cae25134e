/*
 * Development profile that AppConfig.ApplyProfile copies from. It points at a local HTTPS backend
 * and checks for updates every 5 minutes after a 10-second start delay.
 */
using BRIVETIX.App.Config;

namespace BRIVETIX.App.Config.Profiles;

internal static class DevelopmentAppConfig
{
    public static BrivetixApiSettings BrivetixApi { get; } = new()
    {
        BaseUrl = "https://localhost:15001",
        IstemciAnahtar = null,
        RequestEncryptionKey = "<REQUEST_ENCRYPTION_KEY>"
    };

    public static AppUpdateSettings AppUpdate { get; } = new()
    {
        Etkin = true,
        KontrolAraligiDakika = 5,
        IlkKontrolGecikmeSaniye = 10,
        Kanal = "Prod",
        Platform = "Windows",
        Arch = "x64"
    };
}
