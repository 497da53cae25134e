/*
 * Builds the setting keys for label designs by joining one of six prefixes (firm or client scope,
 * for the design, the template list or the active template) with a normalized label-type suffix.
 * IsTasarimKey recognizes any key carrying one of those prefixes. DisplayName gives the Turkish
 * text shown for a type. TumTurler lists the ten known types.
 */
namespace BRIVETIX.Shared.UygulamaAyar;

public static class EtiketTasarimAyarKeys
{
    public const string FirmaPrefix = "Etiket.Tasarim.";
    public const string IstemciPrefix = "Etiket.TasarimIstemci.";
    public const string FirmaSablonPrefix = "Etiket.Sablonlar.";
    public const string IstemciSablonPrefix = "Etiket.SablonlarIstemci.";
    public const string FirmaAktifSablonPrefix = "Etiket.AktifSablon.";
    public const string IstemciAktifSablonPrefix = "Etiket.AktifSablonIstemci.";

    /// <summary>
    /// Any scope other than Istemci yields the firm key, and likewise in the two template key
    /// builders below.
    /// </summary>
    public static string ForKapsam(UygulamaAyarKapsam kapsam, string etiketTuru)
    {
        return kapsam == UygulamaAyarKapsam.Istemci
            ? ForIstemci(etiketTuru)
            : ForFirma(etiketTuru);
    }

    public static string ForFirma(string etiketTuru)
        => FirmaPrefix + ToKeySuffix(etiketTuru);

    public static string ForIstemci(string etiketTuru)
        => IstemciPrefix + ToKeySuffix(etiketTuru);

    public static string SablonlarForKapsam(UygulamaAyarKapsam kapsam, string etiketTuru)
        => (kapsam == UygulamaAyarKapsam.Istemci ? IstemciSablonPrefix : FirmaSablonPrefix)
            + ToKeySuffix(etiketTuru);

    public static string AktifSablonForKapsam(UygulamaAyarKapsam kapsam, string etiketTuru)
        => (kapsam == UygulamaAyarKapsam.Istemci ? IstemciAktifSablonPrefix : FirmaAktifSablonPrefix)
            + ToKeySuffix(etiketTuru);

    /// <summary>
    /// Matches the start of the name against all six prefixes, ignoring case. Null, empty or
    /// whitespace names return false.
    /// </summary>
    public static bool IsTasarimKey(string systemAd)
    {
        return !string.IsNullOrWhiteSpace(systemAd)
            && (systemAd.StartsWith(FirmaPrefix, StringComparison.OrdinalIgnoreCase)
                || systemAd.StartsWith(IstemciPrefix, StringComparison.OrdinalIgnoreCase)
                || systemAd.StartsWith(FirmaSablonPrefix, StringComparison.OrdinalIgnoreCase)
                || systemAd.StartsWith(IstemciSablonPrefix, StringComparison.OrdinalIgnoreCase)
                || systemAd.StartsWith(FirmaAktifSablonPrefix, StringComparison.OrdinalIgnoreCase)
                || systemAd.StartsWith(IstemciAktifSablonPrefix, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The ten known types map to fixed PascalCase suffixes, and null or blank input falls back to
    /// "Fis". Any other type has its first letter uppercased and each later "urun" turned into
    /// "Urun". For example, " AnaUrunEtiket " becomes "anaurunetiket", then "A" plus
    /// "naUrunetiket", giving "AnaUrunetiket".
    /// </summary>
    public static string ToKeySuffix(string etiketTuru)
    {
        var normalized = (etiketTuru ?? string.Empty).Trim().ToLowerInvariant();
        return normalized switch
        {
            "fis" => "Fis",
            "koli" => "Koli",
            "toptan" => "Toptan",
            "urun" => "Urun",
            "raf" => "Raf",
            "tedarikci" => "Tedarikci",
            "kalemkonteyner" => "KalemKonteyner",
            "cikiskonteyner" => "CikisKonteyner",
            "tespit" => "Tespit",
            "palet" => "Palet",
            _ => string.IsNullOrWhiteSpace(normalized)
                ? "Fis"
                : char.ToUpperInvariant(normalized[0]) + normalized[1..].Replace("urun", "Urun", StringComparison.Ordinal)
        };
    }

    /// <summary>
    /// Unknown, null or blank types show as "Tasarım", not as "Fiş" the way ToKeySuffix falls back.
    /// </summary>
    public static string DisplayName(string etiketTuru)
    {
        var normalized = (etiketTuru ?? string.Empty).Trim().ToLowerInvariant();
        return normalized switch
        {
            "fis" => "Fiş",
            "koli" => "Koli",
            "toptan" => "Toptan",
            "urun" => "Ürün",
            "raf" => "Raf",
            "tedarikci" => "Tedarikçi",
            "kalemkonteyner" => "Kalem Konteyneri",
            "cikiskonteyner" => "Çıkış Konteyneri",
            "tespit" => "Tespit",
            "palet" => "Palet",
            _ => "Tasarım"
        };
    }
    /// <summary>
    /// Lowercase, so each entry hits a named case in both ToKeySuffix and DisplayName.
    /// </summary>
    public static IReadOnlyList<string> TumTurler { get; } =
    [
        "fis",
        "koli",
        "toptan",
        "urun",
        "raf",
        "tedarikci",
        "kalemkonteyner",
        "cikiskonteyner",
        "tespit",
        "palet"
    ];
}
