/*
 * Holds the process-wide services behind a single instance that Initialize builds once. Initialize
 * loads configuration for the given environment, ensures the local database exists, and resolves
 * the client key and the current version. It then creates the API client from the configured base
 * URL and request encryption key, and writes the resolved key back to AppConfig before publishing
 * the instance. Current throws until then, so callers that may run earlier check IsInitialized
 * first.
 */
using System;
using System.Threading.Tasks;
using BRIVETIX.App.Config;
using BRIVETIX.App.Services;
using BRIVETIX.ApiClient;
using BRIVETIX.LocalData;

namespace BRIVETIX.App;

/// <summary>
/// Uygulama genelindeki temel bileşenleri (config, api client) taşıyan sade context.
/// </summary>
public sealed class AppContext
{
    private static AppContext? _instance;

    public static AppContext Current => _instance
        ?? throw new InvalidOperationException("AppContext henuz baslatilmadi. Once AppContext.Initialize() cagirin.");

    public static bool IsInitialized => _instance != null;

    public string IstemciAnahtar { get; private set; } = string.Empty;

    public string MevcutSurum { get; private set; } = string.Empty;

    public IBrivetixApiClient Api { get; private set; } = null!;

    public string Environment => AppConfig.Environment;

    public string ApiBaseUrl => AppConfig.BrivetixApi.BaseUrl;

    public UygulamaAyarService Ayarlar { get; } = new();

    public ReceteCaptureCoordinator ReceteCapture { get; } = new();

    public ReceteGonderimService ReceteGonderim { get; } = new();

    public ClientLiveHubService ClientLiveHub { get; } = new();

    public Func<Task>? RefreshNotificationBadgeAsync { get; set; }

    public static void Initialize(string? environment = null)
    {
        // Repeated calls are ignored, even ones that pass a different environment.
        if (_instance != null)
            return;

        AppConfig.Initialize(environment);
        LocalDbBootstrap.EnsureCreated();
        var context = new AppContext
        {
            IstemciAnahtar = IstemciAnahtarProvider.Resolve(AppConfig.BrivetixApi.IstemciAnahtar),
            MevcutSurum = AppUpdateTestService.GetMevcutSurum(),
        };

        context.Api = BrivetixApiClientFactory.Create(AppConfig.BrivetixApi.BaseUrl, null, AppConfig.BrivetixApi.RequestEncryptionKey);
        AppConfig.SetResolvedIstemciAnahtar(context.IstemciAnahtar);
        // Assigned last, so Current never hands out a context whose Api is still unset.
        _instance = context;
    }

    /// <summary>
    /// Disposes the ReceteGonderim service before dropping the instance, so a later Initialize
    /// starts from scratch.
    /// </summary>
    internal static void ResetForTests()
    {
        _instance?.ReceteGonderim.Dispose();
        _instance = null;
        AppConfig.ResetForTests();
    }

    private static string MaskKey(string key)
    {
        if (string.IsNullOrEmpty(key))
            return "(bos)";

        return key.Length <= 8
            ? "****"
            : key[..4] + "..." + key[^4..];
    }
}
