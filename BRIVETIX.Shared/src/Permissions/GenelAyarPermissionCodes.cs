/*
 * Builds and checks the permission codes for the general settings screen. A fixed catalog of
 * settings gives each one a system name, a display name and a group. The static constructor turns
 * that catalog into group slugs and slug-to-display maps, and BuildAll later turns it, on demand,
 * into the view and edit codes for every group and setting. CanView and CanEdit grant access
 * through a global code, a per-setting code or a per-group code, and TryGetCatalogDisplay parses a
 * code back into readable text using the same maps. Slugging keeps every code at exactly four
 * dot-separated parts, which the parser relies on.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace BRIVETIX.Shared.Permissions;

/// <summary>
/// Genel ayarlar yetki kodlari.
/// Format: GenelAyar.Grup.&lt;Grup&gt;.Goruntule|Duzenle | GenelAyar.Ayar.&lt;SystemAd&gt;.Goruntule|Duzenle
/// </summary>
public static class GenelAyarPermissionCodes
{
    private const string ViewPrefix = "GenelAyar";
    public const string GrupSegment = "Grup";
    public const string AyarSegment = "Ayar";
    public const string GoruntuleSuffix = "Goruntule";
    public const string DuzenleSuffix = "Duzenle";
    /// <summary>
    /// Fallback group name. Blank groups slug to it, and the static constructor adds it to the
    /// catalog groups even though no catalog entry uses it, so its codes still appear in All.
    /// </summary>
    public const string GenelAyarUiCatalogDigerGrup = "Diger ayarlar";

    /// <summary>
    /// These are filled once in the static constructor and use case-insensitive comparison, so slug
    /// lookups in TryGetCatalogDisplay match whatever casing the code arrives in.
    /// </summary>
    private static readonly IReadOnlyList<string> CatalogGrupSlugs;
    private static readonly IReadOnlyDictionary<string, string> GrupSlugToDisplay;
    private static readonly IReadOnlyDictionary<string, string> AyarSlugToDisplay;

    static GenelAyarPermissionCodes()
    {
        var grupSlugs = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var grupDisplay = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        var ayarDisplay = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        // Entries that share a group collapse into one slug, and the display text kept for a slug
        // is the last group text seen. A setting's display name is keyed by its slug, e.g.
        // Odeme.Iyzico.ApiKey is stored under Odeme_Iyzico_ApiKey.
        foreach (var (systemAd, displayName, grup) in GetCatalogDefinitions())
        {
            var grupSlug = ToGrupSlug(grup);
            grupSlugs.Add(grupSlug);
            grupDisplay[grupSlug] = grup;
            ayarDisplay[ToAyarSlug(systemAd)] = displayName;
        }

        var digerSlug = ToGrupSlug(GenelAyarUiCatalogDigerGrup);
        grupSlugs.Add(digerSlug);
        grupDisplay[digerSlug] = GenelAyarUiCatalogDigerGrup;

        CatalogGrupSlugs = grupSlugs.ToList();
        GrupSlugToDisplay = grupDisplay;
        AyarSlugToDisplay = ayarDisplay;
    }

    /// <summary>
    /// Static field initializers run before the static constructor body, so these must stay lazy.
    /// BuildAll reads CatalogGrupSlugs, which is still null until the constructor finishes.
    /// </summary>
    private static readonly Lazy<IReadOnlyList<string>> AllLazy = new(BuildAll);
    private static readonly Lazy<string> MenuVisibilityLazy = new(BuildMenuVisibilityPermissions);

    public static IReadOnlyList<string> All => AllLazy.Value;

    public static string MenuVisibilityPermissions => MenuVisibilityLazy.Value;

    /// <summary>
    /// Example: "Uygulama iletisim" gives GenelAyar.Grup.UygulamaIletisim.Goruntule, and a blank
    /// group gives the GenelAyar.Grup.DigerAyarlar code.
    /// </summary>
    public static string GrupGoruntule(string grup)
        => $"{ViewPrefix}.{GrupSegment}.{ToGrupSlug(grup)}.{GoruntuleSuffix}";

    public static string GrupDuzenle(string grup)
        => $"{ViewPrefix}.{GrupSegment}.{ToGrupSlug(grup)}.{DuzenleSuffix}";

    /// <summary>
    /// Example: "Odeme.PayTR.MerchantId" gives GenelAyar.Ayar.Odeme_PayTR_MerchantId.Goruntule.
    /// Dots are replaced so the code keeps its four parts.
    /// </summary>
    public static string AyarGoruntule(string systemAd)
        => $"{ViewPrefix}.{AyarSegment}.{ToAyarSlug(systemAd)}.{GoruntuleSuffix}";

    public static string AyarDuzenle(string systemAd)
        => $"{ViewPrefix}.{AyarSegment}.{ToAyarSlug(systemAd)}.{DuzenleSuffix}";

    public static bool CanAccessPage(IEnumerable<string> permissions)
    {
        if (permissions is null)
            return false;

        // Materializes a lazy sequence once, because it may be checked against every code in All
        // below.
        var list = permissions as IReadOnlyCollection<string> ?? permissions.ToList();
        if (PermissionConstants.ListContainsPermission(list, "GenelAyar.View") ||
            PermissionConstants.ListContainsPermission(list, "GenelAyar.Edit"))
        {
            return true;
        }

        // Without a global code, any single catalog group or setting code is enough to open the
        // page. Codes outside All do not count.
        return All.Any(code => PermissionConstants.ListContainsPermission(list, code));
    }

    public static bool CanView(IEnumerable<string> permissions, string grup, string systemAd)
    {
        if (permissions is null)
            return false;

        var list = permissions as IReadOnlyCollection<string> ?? permissions.ToList();
        // The global edit code also implies view.
        if (PermissionConstants.ListContainsPermission(list, "GenelAyar.View") ||
            PermissionConstants.ListContainsPermission(list, "GenelAyar.Edit"))
            return true;

        // The setting-level code is checked before the group code, and either one grants access. A
        // blank name skips its check instead of falling back to a default slug.
        if (!string.IsNullOrWhiteSpace(systemAd) &&
            PermissionConstants.ListContainsPermission(list, AyarGoruntule(systemAd)))
        {
            return true;
        }

        if (!string.IsNullOrWhiteSpace(grup) &&
            PermissionConstants.ListContainsPermission(list, GrupGoruntule(grup)))
        {
            return true;
        }

        return false;
    }

    public static bool CanEdit(IEnumerable<string> permissions, string grup, string systemAd)
    {
        if (permissions is null)
            return false;

        var list = permissions as IReadOnlyCollection<string> ?? permissions.ToList();
        // Unlike CanView, GenelAyar.View does not grant edit. Only GenelAyar.Edit, or a Duzenle
        // code for this setting or its group, does.
        if (PermissionConstants.ListContainsPermission(list, "GenelAyar.Edit"))
            return true;

        if (!string.IsNullOrWhiteSpace(systemAd) &&
            PermissionConstants.ListContainsPermission(list, AyarDuzenle(systemAd)))
        {
            return true;
        }

        if (!string.IsNullOrWhiteSpace(grup) &&
            PermissionConstants.ListContainsPermission(list, GrupDuzenle(grup)))
        {
            return true;
        }

        return false;
    }

    public static bool TryGetCatalogDisplay(string code, out string displayName, out string description)
    {
        displayName = string.Empty;
        description = string.Empty;

        if (string.IsNullOrWhiteSpace(code))
            return false;

        // The code must have the shape GenelAyar.<Grup|Ayar>.<slug>.<suffix>. Setting slugs have
        // their dots replaced, so codes built by AyarGoruntule and AyarDuzenle split into exactly
        // four parts.
        var parts = code.Split('.');
        if (parts.Length != 4 || !parts[0].Equals(ViewPrefix, StringComparison.OrdinalIgnoreCase))
            return false;

        var rawSuffix = parts[3];
        // Known suffixes are normalized to their canonical casing. Any other suffix is shown as
        // written rather than rejected.
        var suffix = rawSuffix.Equals(GoruntuleSuffix, StringComparison.OrdinalIgnoreCase)
            ? GoruntuleSuffix
            : rawSuffix.Equals(DuzenleSuffix, StringComparison.OrdinalIgnoreCase)
                ? DuzenleSuffix
                : rawSuffix;

        if (parts[1].Equals(GrupSegment, StringComparison.OrdinalIgnoreCase))
        {
            var slug = parts[2];
            // A slug missing from the catalog is still accepted and humanized instead of making
            // the parse fail.
            var grupAd = GrupSlugToDisplay.TryGetValue(slug, out var mapped) ? mapped : HumanizeSlug(slug);
            displayName = $"Genel ayarlar — Grup: {grupAd} — {suffix}";
            description = $"Genel ayarlar, \"{grupAd}\" grubunu {suffix.ToLowerInvariant()}. ({code})";
            return true;
        }

        if (parts[1].Equals(AyarSegment, StringComparison.OrdinalIgnoreCase))
        {
            var slug = parts[2];
            // Unknown setting slugs become readable text, e.g. Odeme_Yeni_Ayar is shown as Odeme
            // Yeni Ayar.
            var ayarAd = AyarSlugToDisplay.TryGetValue(slug, out var mapped) ? mapped : HumanizeSlug(slug);
            displayName = $"Genel ayarlar — {ayarAd} — {suffix}";
            description = $"Genel ayarlar, \"{ayarAd}\" ayarini {suffix.ToLowerInvariant()}. ({code})";
            return true;
        }

        return false;
    }

    public static string ToGrupSlug(string grup)
    {
        // Blank input maps to the fallback group, which yields DigerAyarlar, the same slug the
        // static constructor adds.
        if (string.IsNullOrWhiteSpace(grup))
            return ToGrupSlug(GenelAyarUiCatalogDigerGrup);

        return ToPascalSlug(grup.Trim());
    }

    public static string ToAyarSlug(string systemAd)
    {
        // All blank setting names share the Bilinmeyen slug.
        if (string.IsNullOrWhiteSpace(systemAd))
            return "Bilinmeyen";

        return systemAd.Trim().Replace('.', '_');
    }

    private static IReadOnlyList<string> BuildAll()
    {
        // The set removes duplicates case-insensitively, and the case-insensitive ordinal sort
        // keeps the list order stable.
        var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        foreach (var slug in CatalogGrupSlugs)
        {
            set.Add($"{ViewPrefix}.{GrupSegment}.{slug}.{GoruntuleSuffix}");
            set.Add($"{ViewPrefix}.{GrupSegment}.{slug}.{DuzenleSuffix}");
        }

        foreach (var (systemAd, _, _) in GetCatalogDefinitions())
        {
            var ayarSlug = ToAyarSlug(systemAd);
            set.Add($"{ViewPrefix}.{AyarSegment}.{ayarSlug}.{GoruntuleSuffix}");
            set.Add($"{ViewPrefix}.{AyarSegment}.{ayarSlug}.{DuzenleSuffix}");
        }

        return set.OrderBy(x => x, StringComparer.OrdinalIgnoreCase).ToList();
    }

    private static string BuildMenuVisibilityPermissions()
    {
        // The global codes come first. Distinct keeps first occurrences, so the result starts with
        // GenelAyar.View,GenelAyar.Edit followed by the sorted catalog codes.
        var list = new List<string> { "GenelAyar.View", "GenelAyar.Edit" };
        list.AddRange(All);
        return string.Join(",", list.Distinct(StringComparer.OrdinalIgnoreCase));
    }

    /// <summary>
    /// This iterator runs anew on each call and feeds both the static constructor and BuildAll, so
    /// a new entry updates the display maps and All together.
    /// </summary>
    private static IEnumerable<(string SystemAd, string DisplayName, string Grup)> GetCatalogDefinitions()
    {
        yield return ("GallaRaTelefon", "Telefon", "Uygulama iletisim");
        yield return ("GallaRaMail", "E-posta", "Uygulama iletisim");
        yield return ("GallaRaWhatsApp", "WhatsApp", "Uygulama iletisim");
        yield return ("GallaRaWebAdres", "Web sitesi", "Uygulama iletisim");
        yield return ("GallaRaHakkimizdaUrl", "Hakkimizda sayfasi", "Sozlesme ve kurumsal");
        yield return ("GallaRaEgitimVideolariUrl", "Egitim videolari", "Sozlesme ve kurumsal");
        yield return ("GallaRaKullaniciSozlesmesiUrl", "Kullanici sozlesmesi", "Sozlesme ve kurumsal");
        yield return ("VademecumSyncDurum", "Sync durum", "Vademecum gonderim");
        yield return ("VademecumSyncGeriyeGunSayisi", "Geriye gun sayisi", "Vademecum gonderim");
        yield return ("LegacySync.SourceConnectionString", "EEYS kaynak baglanti", "Legacy senkron");
        yield return ("Users.DefaultPasswordHash", "Varsayilan sifre hash", "Guvenlik");
        yield return ("RequestEncryption.Enabled", "Windows istek sifreleme", "Windows istemci");
        yield return ("RequestEncryption.EncryptionKey", "Windows sifreleme anahtari", "Windows istemci");
        yield return ("Odeme.OnlineProvider", "Aktif online odeme saglayici", "Lisans odeme");
        yield return ("Odeme.Havale.Enabled", "Banka havalesi aktif", "Lisans odeme");
        yield return ("Odeme.ApiCallbackBaseUrl", "Odeme callback API adresi", "Lisans odeme");
        yield return ("Odeme.Iyzico.Sandbox", "iyzico sandbox modu", "iyzico");
        yield return ("Odeme.Iyzico.ApiKey", "iyzico API anahtari", "iyzico");
        yield return ("Odeme.Iyzico.SecretKey", "iyzico gizli anahtar", "iyzico");
        yield return ("Odeme.Iyzico.BaseUrl", "iyzico API adresi", "iyzico");
        yield return ("Odeme.PayTR.MerchantId", "PayTR magaza no", "PayTR");
        yield return ("Odeme.PayTR.MerchantKey", "PayTR magaza parola", "PayTR");
        yield return ("Odeme.PayTR.MerchantSalt", "PayTR magaza gizli anahtar", "PayTR");
        yield return ("Odeme.Havale.Iban", "Havale IBAN", "Banka havalesi");
        yield return ("Odeme.Havale.BankaAdi", "Banka adi", "Banka havalesi");
        yield return ("Odeme.Havale.HesapSahibi", "Hesap sahibi", "Banka havalesi");
        yield return ("Odeme.Havale.AciklamaSablonu", "Havale aciklama sablonu", "Banka havalesi");
        yield return ("Odeme.Yasal.Kvkk", "KVKK aydinlatma metni", "Lisans odeme yasal");
        yield return ("Odeme.Yasal.MesafeliSatis", "Mesafeli satis sozlesmesi", "Lisans odeme yasal");
        yield return ("Odeme.Yasal.Gizlilik", "Gizlilik politikasi", "Lisans odeme yasal");
        yield return ("Odeme.Yasal.OnBilgilendirme", "On bilgilendirme formu", "Lisans odeme yasal");
    }

    private static string ToPascalSlug(string input)
    {
        // FormD splits accented letters into a base letter plus combining marks. The loop drops
        // the marks and keeps the base letter.
        var normalized = input.Normalize(NormalizationForm.FormD);
        var sb = new StringBuilder();
        var takeUpper = true;

        foreach (var ch in normalized)
        {
            var cat = CharUnicodeInfo.GetUnicodeCategory(ch);
            if (cat == UnicodeCategory.NonSpacingMark)
                continue;

            // Only the first letter after a separator is uppercased; later letters keep their
            // case. For example, "Lisans odeme yasal" becomes LisansOdemeYasal and "PayTR" stays
            // PayTR.
            if (char.IsLetterOrDigit(ch))
            {
                sb.Append(takeUpper ? char.ToUpperInvariant(ch) : ch);
                takeUpper = false;
            }
            else
            {
                takeUpper = true;
            }
        }

        // Input with no letters or digits falls back to Diger, which is a different slug from the
        // DigerAyarlar used for blank groups.
        return sb.Length > 0 ? sb.ToString() : "Diger";
    }

    private static string HumanizeSlug(string slug)
    {
        if (string.IsNullOrEmpty(slug))
            return slug;

        // Only reverses the underscore replacement for display; the original dots are not
        // restored.
        return slug.Replace('_', ' ');
    }
}
