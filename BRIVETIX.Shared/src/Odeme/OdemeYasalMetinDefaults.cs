/*
 * Defines the four legal texts shown before payment and lets callers look one up by its setting
 * key. Each OdemeYasalMetinDefinition ties a short code to the OdemeSettingsKeys entry for that
 * text, its display title and its default body. All is a fixed, ordered list, so lookups and any
 * listing of the texts follow the KVKK, mesafeli, gizlilik, onbilgi order.
 */
namespace BRIVETIX.Shared.Odeme;

/// <summary>
/// Apikokpit Genel Ayarlarda görünür/düzenlenebilir yasal metinlerin varsayılan tanımları.
/// </summary>
public static class OdemeYasalMetinDefaults
{
    public const string KodKvkk = "kvkk";
    public const string KodMesafeli = "mesafeli";
    public const string KodGizlilik = "gizlilik";
    public const string KodOnBilgi = "onbilgi";

    public static readonly IReadOnlyList<OdemeYasalMetinDefinition> All =
    [
        new(
            KodKvkk,
            OdemeSettingsKeys.YasalKvkk,
            "KVKK Aydınlatma Metni",
            "Kişisel verileriniz KVKK kapsamında sunduğumuz hizmetler için işlenmektedir."),
        new(
            KodMesafeli,
            OdemeSettingsKeys.YasalMesafeliSatis,
            "Mesafeli Satış Sözleşmesi",
            "Bu satış mesafeli satış sözleşmesi hükümlerine tabidir."),
        new(
            KodGizlilik,
            OdemeSettingsKeys.YasalGizlilik,
            "Gizlilik ve Çerez Politikası",
            "Sitemizde çerezler kullanılabilmektedir."),
        new(
            KodOnBilgi,
            OdemeSettingsKeys.YasalOnBilgilendirme,
            "Ön Bilgilendirme Formu",
            "Ödeme öncesi ürün/hizmet ve teslimat koşulları bilgilendirme formu.")
    ];

    /// <summary>
    /// Scans All in order and compares SystemAd ignoring case, so "odeme.yasal.kvkk" finds the KVKK
    /// entry. A null or unknown key matches nothing, and the method sets definition to null and
    /// returns false.
    /// </summary>
    public static bool TryGetByKey(string systemAd, out OdemeYasalMetinDefinition? definition)
    {
        foreach (var d in All)
        {
            if (string.Equals(d.SystemAd, systemAd, StringComparison.OrdinalIgnoreCase))
            {
                definition = d;
                return true;
            }
        }

        definition = null;
        return false;
    }
}

/// <summary>
/// Kod is one of the Kod... constants, SystemAd the OdemeSettingsKeys entry and VarsayilanIcerik
/// the default text body.
/// </summary>
public sealed record OdemeYasalMetinDefinition(
    string Kod,
    string SystemAd,
    string Baslik,
    string VarsayilanIcerik);
