/*
 * Holds the payment configuration resolved at runtime from the Odeme.* general settings: the
 * active online provider, whether bank transfer (Havale) is offered, each provider's credentials,
 * the transfer account details, the callback base URL and the legal texts. Every property is
 * init-only, so an instance is filled once when it is built and only read after that. The
 * Is...Configured checks and ResolveIyzicoBaseUrl compute their answers from these stored values
 * and keep no other state.
 */
using System;
using System.Collections.Generic;

namespace BRIVETIX.Shared.Odeme;

/// <summary>
/// apikokpit Odeme:* genel ayarlarından çözülen runtime ödeme yapılandırması.
/// </summary>
public sealed class OdemeRuntimeSettings
{
    public const string ProviderIyzico = "iyzico";
    public const string ProviderPayTr = "paytr";

    /// <summary>
    /// Defaults to ProviderIyzico. ProviderIyzico and ProviderPayTr are the only two provider
    /// values declared here.
    /// </summary>
    public string OnlineProvider { get; init; } = ProviderIyzico;
    public bool HavaleEnabled { get; init; } = true;

    public bool IyzicoSandbox { get; init; } = true;
    public string IyzicoApiKey { get; init; } = string.Empty;
    public string IyzicoSecretKey { get; init; } = string.Empty;
    public string IyzicoBaseUrl { get; init; } = "https://sandbox-api.iyzipay.com";

    public string PayTrMerchantId { get; init; } = string.Empty;
    public string PayTrMerchantKey { get; init; } = string.Empty;
    public string PayTrMerchantSalt { get; init; } = string.Empty;

    public string HavaleIban { get; init; } = string.Empty;
    public string HavaleBankaAdi { get; init; } = string.Empty;
    public string HavaleHesapSahibi { get; init; } = string.Empty;
    public string HavaleAciklamaSablonu { get; init; } = "ServisFaturaNo";

    /// <summary>
    /// API callback/return URL tabanı.
    /// Callback path'leri bu tabanın altına eklenir.
    /// </summary>
    public string ApiCallbackBaseUrl { get; init; } = string.Empty;

    /// <summary>
    /// apikokpit Genel Ayarlar'dan çözülen tanımlı yasal metinler (kvkk, mesafeli, gizlilik, onbilgi).
    /// </summary>
    public IReadOnlyList<OdemeYasalMetinItem> YasalMetinler { get; init; } = [];

    /// <summary>
    /// True only when both the key and the secret are non-blank. A whitespace-only value counts as
    /// missing.
    /// </summary>
    public bool IsIyzicoConfigured =>
        !string.IsNullOrWhiteSpace(IyzicoApiKey) && !string.IsNullOrWhiteSpace(IyzicoSecretKey);

    /// <summary>
    /// Needs only the IBAN and the account holder. HavaleBankaAdi may stay empty.
    /// </summary>
    public bool IsHavaleConfigured =>
        !string.IsNullOrWhiteSpace(HavaleIban) && !string.IsNullOrWhiteSpace(HavaleHesapSahibi);

    public string ResolveIyzicoBaseUrl()
    {
        // A non-blank override wins and has its trailing slashes trimmed, so a value ending in "/"
        // comes back without it. Only a blank or whitespace value falls through to the
        // IyzicoSandbox choice.
        if (!string.IsNullOrWhiteSpace(IyzicoBaseUrl))
            return IyzicoBaseUrl.TrimEnd('/');

        return IyzicoSandbox
            ? "https://sandbox-api.iyzipay.com"
            : "https://api.iyzipay.com";
    }
}
