/*
 * Holds the firm's and this workstation's settings (AppContext.Ayarlar). LoadAsync reads both
 * lists through the client settings calls with the workstation key (IstemciAnahtar) and replaces
 * the cached values only when both answer successfully; otherwise it throws with the server's
 * message and the earlier values stay. Every save goes to the scope's call, and on success the sent
 * values are written into the cache at once, so a read right after a save returns them. Changed is
 * raised after a load and after every successful save.
 *
 * The label design, template list and active template of a label type are stored under the keys
 * of EtiketTasarimAyarKeys. Reads prefer this workstation's value and fall back to the firm's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Services;

public sealed class UygulamaAyarService
{
    /// <summary>Workstation key of the free card shown beside the prescription labels.</summary>
    private const string TarifSerbestKartKey = "Etiket.TarifSerbestKart";

    private Dictionary<string, string?> _firma = new(StringComparer.OrdinalIgnoreCase);
    private Dictionary<string, string?> _istemci = new(StringComparer.OrdinalIgnoreCase);

    public bool IsLoaded { get; private set; }

    public IReadOnlyDictionary<string, string?> FirmaValues => _firma;

    public IReadOnlyDictionary<string, string?> IstemciValues => _istemci;

    public event Action? Changed;

    public async Task LoadAsync(CancellationToken cancellationToken = default)
    {
        var api = AppContext.Current.Api;
        var anahtar = AppContext.Current.IstemciAnahtar;

        var firma = await api.GetClientFirmaAyarAsync(anahtar, cancellationToken);
        if (!firma.Success || firma.Data is null)
            throw new InvalidOperationException(firma.Message ?? "Firma ayarlari alinamadi.");

        var istemci = await api.GetClientIstemciAyarAsync(anahtar, cancellationToken);
        if (!istemci.Success || istemci.Data is null)
            throw new InvalidOperationException(istemci.Message ?? "Istemci ayarlari alinamadi.");

        _firma = ToDictionary(firma.Data);
        _istemci = ToDictionary(istemci.Data);
        IsLoaded = true;
        Changed?.Invoke();
    }

    public string? GetValue(UygulamaAyarKapsam kapsam, string key)
    {
        var values = kapsam == UygulamaAyarKapsam.Istemci ? _istemci : _firma;
        return values.TryGetValue(key, out var value) ? value : null;
    }

    public int GetInt(UygulamaAyarKapsam kapsam, string key, int fallback) =>
        int.TryParse(GetValue(kapsam, key), out var n) ? n : fallback;

    // ── Etiket tasarımı / şablonlar ──────────────────────────────────────

    public string? GetEtiketTasarimJson(string etiketTuru) =>
        IstemciOncelikli(
            EtiketTasarimAyarKeys.ForIstemci(etiketTuru),
            EtiketTasarimAyarKeys.ForFirma(etiketTuru));

    /// <summary>
    /// The workstation's list wins only when it holds templates; blank or "[]" falls back to the
    /// firm's list.
    /// </summary>
    public string? GetEtiketSablonlarJson(string etiketTuru)
    {
        var istemci = GetValue(UygulamaAyarKapsam.Istemci, EtiketTasarimAyarKeys.SablonlarForKapsam(UygulamaAyarKapsam.Istemci, etiketTuru));
        if (!string.IsNullOrWhiteSpace(istemci) && istemci.Trim() != "[]")
            return istemci;

        return GetValue(UygulamaAyarKapsam.Firma, EtiketTasarimAyarKeys.SablonlarForKapsam(UygulamaAyarKapsam.Firma, etiketTuru));
    }

    public string? GetAktifSablonId(string etiketTuru)
    {
        var id = IstemciOncelikli(
            EtiketTasarimAyarKeys.AktifSablonForKapsam(UygulamaAyarKapsam.Istemci, etiketTuru),
            EtiketTasarimAyarKeys.AktifSablonForKapsam(UygulamaAyarKapsam.Firma, etiketTuru));
        return string.IsNullOrWhiteSpace(id) ? null : id.Trim();
    }

    public bool GetTarifSerbestKart() =>
        bool.TryParse(GetValue(UygulamaAyarKapsam.Istemci, TarifSerbestKartKey), out var goster) && goster;

    public Task<(bool Ok, string? Message)> SaveEtiketTasarimAsync(string etiketTuru, string json, UygulamaAyarKapsam kapsam) =>
        SaveAsync(kapsam, [Item(EtiketTasarimAyarKeys.ForKapsam(kapsam, etiketTuru), json)]);

    public Task<(bool Ok, string? Message)> SaveEtiketSablonlarAsync(string etiketTuru, string json, UygulamaAyarKapsam kapsam) =>
        SaveAsync(kapsam, [Item(EtiketTasarimAyarKeys.SablonlarForKapsam(kapsam, etiketTuru), json)]);

    /// <summary>The active template is a choice of this workstation.</summary>
    public Task<(bool Ok, string? Message)> SaveAktifSablonIdAsync(string etiketTuru, string? sablonId) =>
        SaveAsync(UygulamaAyarKapsam.Istemci, [Item(EtiketTasarimAyarKeys.AktifSablonForKapsam(UygulamaAyarKapsam.Istemci, etiketTuru), sablonId)]);

    public Task<(bool Ok, string? Message)> SaveTarifSerbestKartAsync(bool goster) =>
        SaveAsync(UygulamaAyarKapsam.Istemci, [Item(TarifSerbestKartKey, UygulamaAyarValueCodec.FromBool(goster))]);

    // ── Kaydet ───────────────────────────────────────────────────────────

    public Task<(bool Ok, string? Message)> SaveFirmaAsync(IReadOnlyList<AyarDegerItem> items) =>
        SaveAsync(UygulamaAyarKapsam.Firma, items);

    public Task<(bool Ok, string? Message)> SaveIstemciAsync(IReadOnlyList<AyarDegerItem> items) =>
        SaveAsync(UygulamaAyarKapsam.Istemci, items);

    /// <summary>
    /// Saves the firm's items, then the workstation's. A failure of one does not stop the other, so
    /// the result can be a partial success that names the scope that failed.
    /// </summary>
    public async Task<UygulamaAyarKaydetSonucu> SaveAllAsync(IReadOnlyList<AyarDegerItem> firmaItems, IReadOnlyList<AyarDegerItem> istemciItems)
    {
        var (firmaOk, firmaHata) = await SaveGuardedAsync(UygulamaAyarKapsam.Firma, firmaItems);
        var (istemciOk, istemciHata) = await SaveGuardedAsync(UygulamaAyarKapsam.Istemci, istemciItems);
        return new UygulamaAyarKaydetSonucu(firmaOk, firmaHata, istemciOk, istemciHata);
    }

    private async Task<(bool Ok, string? Message)> SaveGuardedAsync(UygulamaAyarKapsam kapsam, IReadOnlyList<AyarDegerItem> items)
    {
        try
        {
            return await SaveAsync(kapsam, items);
        }
        catch (Exception ex)
        {
            return (false, ex.Message);
        }
    }

    private async Task<(bool Ok, string? Message)> SaveAsync(UygulamaAyarKapsam kapsam, IReadOnlyList<AyarDegerItem> items)
    {
        var api = AppContext.Current.Api;
        var request = new ClientAyarRequest
        {
            IstemciAnahtar = AppContext.Current.IstemciAnahtar,
            Ayarlar = new SaveAyarDegerleriRequest { Items = items.ToList() },
        };

        bool success;
        string? message;
        if (kapsam == UygulamaAyarKapsam.Istemci)
        {
            var response = await api.SaveClientIstemciAyarAsync(request);
            (success, message) = (response.Success, ErrorText(response.Message, response.Errors));
        }
        else
        {
            var response = await api.SaveClientFirmaAyarAsync(request);
            (success, message) = (response.Success, ErrorText(response.Message, response.Errors));
        }

        if (!success)
            return (false, message ?? "Ayarlar kaydedilemedi.");

        var cache = kapsam == UygulamaAyarKapsam.Istemci ? _istemci : _firma;
        foreach (var item in items)
            cache[item.SystemAd] = item.Deger;

        Changed?.Invoke();
        return (true, null);
    }

    private string? IstemciOncelikli(string istemciKey, string firmaKey)
    {
        var istemci = GetValue(UygulamaAyarKapsam.Istemci, istemciKey);
        return !string.IsNullOrWhiteSpace(istemci) ? istemci : GetValue(UygulamaAyarKapsam.Firma, firmaKey);
    }

    private static AyarDegerItem Item(string key, string? value) => new() { SystemAd = key, Deger = value };

    /// <summary>A stored value wins; a row never saved carries its default.</summary>
    private static Dictionary<string, string?> ToDictionary(AyarListeResponse liste)
    {
        var values = new Dictionary<string, string?>(StringComparer.OrdinalIgnoreCase);
        foreach (var item in liste.Items ?? [])
        {
            if (!string.IsNullOrWhiteSpace(item.SystemAd))
                values[item.SystemAd] = item.HasStoredValue || item.Deger is not null ? item.Deger : item.VarsayilanDeger;
        }

        return values;
    }

    private static string? ErrorText(string? message, IList<BRIVETIX.Shared.Models.ValidationErrorItem>? errors)
    {
        var joined = errors is null
            ? null
            : string.Join(" ", errors.Select(e => e.Message).Where(m => !string.IsNullOrWhiteSpace(m)));
        return !string.IsNullOrWhiteSpace(joined) ? joined : message;
    }
}
