/*
 * Holds the process-wide API and update settings. Initialize fills them once from the Development
 * or Production profile that AppEnvironment resolves. The profile objects are copied, never
 * exposed, so later replacements only swap the copies. Until Initialize runs, both properties hold
 * default-constructed settings.
 */
using BRIVETIX.App.Config.Profiles;

namespace BRIVETIX.App.Config;

/// <summary>
/// Çalışma zamanına uygulanan yapılandırma kopyası.
/// </summary>
public static class AppConfig
{
    public static BrivetixApiSettings BrivetixApi { get; private set; } = new();

    public static AppUpdateSettings AppUpdate { get; private set; } = new();

    public static string Environment => AppEnvironment.Current;

    private static bool _initialized;

    public static void Initialize(string? environment = null)
    {
        // Later calls return at once, even with a different environment name, so the first call
        // fixes the environment for the process.
        if (_initialized)
            return;

        AppEnvironment.SetCurrent(AppEnvironment.Resolve(environment));
        ApplyProfile(AppEnvironment.Current);
        _initialized = true;
    }

    public static bool IsInitialized => _initialized;

    private static void ApplyProfile(string environment)
    {
        // A case-sensitive comparison is enough because SetCurrent has already reduced the name to
        // one of the two constants.
        var (source, updateSource) = environment == AppEnvironment.Development
            ? (DevelopmentAppConfig.BrivetixApi, DevelopmentAppConfig.AppUpdate)
            : (ProductionAppConfig.BrivetixApi, ProductionAppConfig.AppUpdate);

        BrivetixApi = Clone(source);
        AppUpdate = Clone(updateSource);
    }

    private static BrivetixApiSettings Clone(BrivetixApiSettings source) =>
        new()
        {
            BaseUrl = source.BaseUrl.TrimEnd('/'),
            IstemciAnahtar = source.IstemciAnahtar,
            RequestEncryptionKey = source.RequestEncryptionKey
        };

    private static AppUpdateSettings Clone(AppUpdateSettings source) =>
        new()
        {
            KontrolAraligiDakika = source.KontrolAraligiDakika,
            IlkKontrolGecikmeSaniye = source.IlkKontrolGecikmeSaniye,
            Etkin = source.Etkin,
            Kanal = source.Kanal,
            Platform = source.Platform,
            Arch = source.Arch
        };

    /// <summary>
    /// Replaces the whole settings object instead of mutating it, so code still holding the earlier
    /// instance keeps the old key.
    /// </summary>
    internal static void SetResolvedIstemciAnahtar(string anahtar) =>
        BrivetixApi = new BrivetixApiSettings
        {
            BaseUrl = BrivetixApi.BaseUrl,
            IstemciAnahtar = anahtar,
            RequestEncryptionKey = BrivetixApi.RequestEncryptionKey
        };

    internal static void ResetForTests()
    {
        _initialized = false;
        BrivetixApi = new BrivetixApiSettings();
        AppUpdate = new AppUpdateSettings();
        AppEnvironment.SetCurrent(AppEnvironment.Production);
    }
}
