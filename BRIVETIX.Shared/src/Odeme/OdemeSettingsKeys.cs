/*
 * Names the general-setting keys that feed OdemeRuntimeSettings, one constant for each runtime
 * property, all under the Odeme. prefix. They are grouped by provider choice, Iyzico, PayTr,
 * transfer account, callback base and legal texts. OdemeYasalMetinDefaults also uses the four
 * Yasal keys as the SystemAd of each default legal text.
 */
namespace BRIVETIX.Shared.Odeme;

/// <summary>
/// apikokpit FirmaAyar / genel ayar anahtarları (dokümantasyon: Genel Ayarlar ödeme bölümü).
/// </summary>
public static class OdemeSettingsKeys
{
    public const string OnlineProvider = "Odeme.OnlineProvider";
    public const string HavaleEnabled = "Odeme.Havale.Enabled";

    public const string IyzicoSandbox = "Odeme.Iyzico.Sandbox";
    public const string IyzicoApiKey = "Odeme.Iyzico.ApiKey";
    public const string IyzicoSecretKey = "Odeme.Iyzico.SecretKey";
    public const string IyzicoBaseUrl = "Odeme.Iyzico.BaseUrl";

    public const string PayTrMerchantId = "Odeme.PayTR.MerchantId";
    public const string PayTrMerchantKey = "Odeme.PayTR.MerchantKey";
    public const string PayTrMerchantSalt = "Odeme.PayTR.MerchantSalt";

    public const string HavaleIban = "Odeme.Havale.Iban";
    public const string HavaleBankaAdi = "Odeme.Havale.BankaAdi";
    public const string HavaleHesapSahibi = "Odeme.Havale.HesapSahibi";
    public const string HavaleAciklamaSablonu = "Odeme.Havale.AciklamaSablonu";

    public const string ApiCallbackBaseUrl = "Odeme.ApiCallbackBaseUrl";

    /// <summary>
    /// Each of these keys holds the body of one legal text. OdemeYasalMetinDefaults pairs each one
    /// with a Kod, a title and a default body.
    /// </summary>
    public const string YasalKvkk = "Odeme.Yasal.Kvkk";
    public const string YasalMesafeliSatis = "Odeme.Yasal.MesafeliSatis";
    public const string YasalGizlilik = "Odeme.Yasal.Gizlilik";
    public const string YasalOnBilgilendirme = "Odeme.Yasal.OnBilgilendirme";

    /// <summary>
    /// Every constant above appears here exactly once, 18 in all, in declaration order. A new key
    /// must also be added to this array, or code that iterates All will not see it.
    /// </summary>
    public static readonly string[] All =
    [
        OnlineProvider,
        HavaleEnabled,
        IyzicoSandbox,
        IyzicoApiKey,
        IyzicoSecretKey,
        IyzicoBaseUrl,
        PayTrMerchantId,
        PayTrMerchantKey,
        PayTrMerchantSalt,
        HavaleIban,
        HavaleBankaAdi,
        HavaleHesapSahibi,
        HavaleAciklamaSablonu,
        ApiCallbackBaseUrl,
        YasalKvkk,
        YasalMesafeliSatis,
        YasalGizlilik,
        YasalOnBilgilendirme
    ];
}
