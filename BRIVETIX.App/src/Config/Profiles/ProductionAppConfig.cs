/*
 * Production profile, also used for any environment that is not Development. It has the same
 * update schedule as development but a 12-second first-check delay.
 */
using BRIVETIX.App.Config;

namespace BRIVETIX.App.Config.Profiles;

internal static class ProductionAppConfig
{
    public static BrivetixApiSettings BrivetixApi { get; } = new()
    {
        BaseUrl = "https://api.pharmacy-labels.example",
        IstemciAnahtar = null,
        RequestEncryptionKey = "<REQUEST_ENCRYPTION_KEY>"
    };

    public static AppUpdateSettings AppUpdate { get; } = new()
    {
        Etkin = true,
        KontrolAraligiDakika = 5,
        IlkKontrolGecikmeSaniye = 12,
        Kanal = "Prod",
        Platform = "Windows",
        Arch = "x64"
    };
}
