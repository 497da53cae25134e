/*
 * Supplies the module and action labels, module ranks and descriptions that PermissionCatalog
 * attaches to each permission code. Module lookups use two case-insensitive dictionaries keyed by
 * the part of a code before its first dot. Action labels come from a switch on the lowercased key.
 * A key missing from the label tables is humanized by HumanizeFallback, and a module missing from
 * the rank table gets 150.
 */
using System.Text.RegularExpressions;

namespace BRIVETIX.Shared.Permissions;

/// <summary>
/// Yetki ekranında görünen modül / aksiyon başlıkları — kodda sabit anahtar kalır, yalnızca Display* güncellenir.
/// </summary>
public static class PermissionCatalogLabels
{
    /// <summary>
    /// Keys absent here, such as DosyaYonetim or LisansSiparis, are displayed through
    /// HumanizeFallback, for example as "Dosya Yonetim".
    /// </summary>
    public static readonly IReadOnlyDictionary<string, string> ModuleDisplayNames =
        new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["Anasayfa"] = "Anasayfa",
            ["GenelAyar"] = "Genel ayarlar",
            ["RedisYonetim"] = "Redis yonetimi",
            ["LegacySync"] = "Veri aktarimi (EEYS)",
            ["UygulamaGuncelleme"] = "Windows surum yonetimi",
            ["Recete"] = "Receteler",
            ["Emanet"] = "Emanet kayitlari",
            ["Users"] = "Kullanicilar",
            ["Roles"] = "Roller ve yetki yonetimi",
            ["Firma"] = "Firma islemleri",
            ["FirmaManuelEldenSatis"] = "Firma manuel elden satis",
            ["FirmaSube"] = "Firma subeleri",
            ["Istemci"] = "Sube bilgisayarlari",
            ["FirmaLisans"] = "Firma lisanslari",
            ["Bayi"] = "Bayi islemleri",
            ["Ilac"] = "Ilac islemleri",
            ["IlacFirmaTavsiye"] = "Ilac firma tavsiyeleri",
            ["Reklamlar"] = "Reklam islemleri",
            ["Duyurular"] = "Duyuru islemleri",
            ["Bilgilendirme"] = "Bilgilendirme yonetimi",
            ["EgitimVideo"] = "Egitim videolari",
            ["Firsatlar"] = "Firsatlar",
            ["Magaza"] = "Mağaza",
            ["DestekTalepleri"] = "Destek talepleri",
            ["IstemciCokmeRapor"] = "Istemci cokme raporlari",
            ["Sozlesmeler"] = "Sozlesme yonetimi",
            ["Tanimlamalar"] = "Tanimlamalar",
            ["UserBildirim"] = "Kullanici bildirimleri",
            ["Reports"] = "Rapor ana sayfa",
            ["ReceteGonderimRapor"] = "Recete gonderim raporu",
            ["VademecumGonderimRapor"] = "Vademecum gonderim raporu",
            ["FirmaLisansRapor"] = "Firma lisans raporu",
            ["Tema"] = "Tema / UI vitrin",
        };

    /// <summary>Yetki ekranında kart sırası (küçük olan önce).</summary>
    public static readonly IReadOnlyDictionary<string, int> ModuleSortOrder = new Dictionary<string, int>(
        StringComparer.OrdinalIgnoreCase
    )
    {
        ["Anasayfa"] = 10,
        ["Roles"] = 20,
        ["Users"] = 25,
        ["GenelAyar"] = 30,
        ["RedisYonetim"] = 35,
        ["LegacySync"] = 40,
        ["UygulamaGuncelleme"] = 50,
        ["Recete"] = 55,
        ["Emanet"] = 56,
        ["Firma"] = 60,
        ["FirmaManuelEldenSatis"] = 60,
        ["FirmaSube"] = 61,
        ["Istemci"] = 62,
        ["FirmaLisans"] = 63,
        ["Bayi"] = 70,
        ["Ilac"] = 80,
        ["IlacFirmaTavsiye"] = 81,
        ["Reklamlar"] = 90,
        ["Duyurular"] = 100,
        ["Bilgilendirme"] = 95,
        ["EgitimVideo"] = 96,
        ["Firsatlar"] = 97,
        ["Magaza"] = 98,
        ["DestekTalepleri"] = 98,
        ["IstemciCokmeRapor"] = 98,
        ["Sozlesmeler"] = 99,
        ["Tanimlamalar"] = 110,
        ["UserBildirim"] = 120,
        ["Reports"] = 130,
        ["FirmaLisansRapor"] = 131,
        ["ReceteGonderimRapor"] = 132,
        ["VademecumGonderimRapor"] = 133,
        ["Tema"] = 200,
    };

    public static string GetModuleDisplayName(string moduleKey)
    {
        return ModuleDisplayNames.TryGetValue(moduleKey, out var label) ? label : HumanizeFallback(moduleKey);
    }

    public static int GetModuleSortOrder(string moduleKey)
    {
        // Unlisted modules get 150, which puts them after the report modules (130–133) and before
        // Tema (200). Modules sharing a rank, such as Firma and FirmaManuelEldenSatis at 60, are
        // ordered by their codes' position in PermissionConstants.All. The order of entries in
        // this dictionary has no effect.
        return ModuleSortOrder.TryGetValue(moduleKey, out var order) ? order : 150;
    }

    public static string GetActionDisplayName(string actionKey)
    {
        // Matching uses the lowercased key, so "KeySil" and "keysil" both give "Key sil". Labels
        // do not depend on the module: "upload" gives "Kurulum dosyasi yukle" for
        // DosyaYonetim.Upload as well. An unmatched key such as "BelgeYukle" or "Urun.View" is
        // humanized from its original casing into "Belge Yukle" or "Urun. View".
        return actionKey.ToLowerInvariant() switch
        {
            "view" => "Goruntule",
            "ara" => "Arama ve filtre",
            "filtre" => "Gelismis filtre",
            "listele" => "Liste",
            "create" => "Olustur",
            "edit" => "Duzenle",
            "delete" => "Sil",
            "gonder" => "Vademecum gonder",
            "sifirla" => "Deneme sifirla",
            "sil" => "Soft sil",
            "upload" => "Kurulum dosyasi yukle",
            "firmaata" => "Firma yetkilendirme",
            "manage" => "Yonet",
            "execute" => "Senkron calistir / iptal",
            "cleartarget" => "Hedef temizle (Truncate modu)",
            "baglantitest" => "Baglanti testi",
            "keylistele" => "Key listele / detay",
            "keysil" => "Key sil",
            "patternsil" => "Pattern ile sil",
            "tumunutemizle" => "Prefix / tumunu temizle",
            "cacheyonet" => "Cache baslat / durdur",
            "goruntule" => "Goruntule",
            "yanitla" => "Yanit yaz",
            "durum" => "Durum degistir",
            "onaygoruntule" => "Firma onaylarini goruntule",
            "duzenle" => "Duzenle",
            "grup" => "Ayar grubu",
            "ayar" => "Tekil ayar",
            _ => HumanizeFallback(actionKey),
        };
    }

    public static string BuildDescription(string moduleDisplay, string actionDisplay, string code)
    {
        // Only codes starting with "LegacySync." get the extra sentence. For example,
        // "Users.Create" yields "Kullanicilar: Olustur (Users.Create).".
        var extra = code.StartsWith("LegacySync.", StringComparison.OrdinalIgnoreCase)
            ? " EEYS veri senkronizasyonu, veri aktarimi."
            : string.Empty;

        return $"{moduleDisplay}: {actionDisplay} ({code}).{extra}";
    }

    private static string HumanizeFallback(string pascal)
    {
        if (string.IsNullOrEmpty(pascal))
        {
            return pascal;
        }

        // Inserts a space before each ASCII capital except the first character: "TumunuTemizle"
        // becomes "Tumunu Temizle" and "ABC" becomes "A B C". Capitals outside A–Z are not matched
        // and stay joined.
        return Regex.Replace(pascal, "(?<!^)([A-Z])", " $1").Trim();
    }
}
