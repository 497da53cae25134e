/*
 * Declares storage keys for the site's company, contact, social and page-link settings, plus a
 * seed list that gives each key a default value, a group, a sort value and a description. Unlike
 * the opportunities keys, the defaults are written inline in All rather than as separate
 * constants, and the tuples carry no kind field.
 */
namespace BRIVETIX.Shared.GenelAyar;

public static class GallaRaGenelAyarKeys
{
    /// <summary>
    /// Each key is a flat string made of a shared prefix plus the field name, with no dots. Each
    /// one appears once, as the first field of a row in All.
    /// </summary>
    public const string FirmaAd = "GallaRaFirmaAd";
    public const string FirmaAciklama = "GallaRaFirmaAciklama";
    public const string UygulamaAciklama = "GallaRaUygulamaAciklama";
    public const string Adres = "GallaRaAdres";
    public const string Telefon = "GallaRaTelefon";
    public const string Mail = "GallaRaMail";
    public const string WhatsApp = "GallaRaWhatsApp";
    public const string WebAdres = "GallaRaWebAdres";
    public const string InstagramUrl = "GallaRaInstagramUrl";
    public const string LinkedinUrl = "GallaRaLinkedinUrl";
    public const string YoutubeUrl = "GallaRaYoutubeUrl";
    public const string HakkimizdaUrl = "GallaRaHakkimizdaUrl";
    public const string EgitimVideolariUrl = "GallaRaEgitimVideolariUrl";
    public const string KullaniciSozlesmesiUrl = "GallaRaKullaniciSozlesmesiUrl";

    /// <summary>
    /// Sirra restarts at 10 within each group (Genel, İletişim, Sosyal, Sayfalar), so it orders
    /// rows only inside their group. For example, FirmaAd and Telefon both have 10 but fall in
    /// different groups. The last three rows hold site-relative paths beginning with "/" rather
    /// than full addresses. All has fourteen rows, one for each key.
    /// </summary>
    public static IReadOnlyList<(string Anahtar, string? Deger, string Grup, int Sirra, string Aciklama)> All { get; } =
    [
        (FirmaAd, "GallaRa.com", "Genel", 10, "Firma adı; sayfa başlıkları, SSS ve footer'da kullanılır."),
        (FirmaAciklama, "Eczaneniz için akıllı barkodla etiket bas sistemi", "Genel", 20, "Firma altında görünen kısa marka açıklaması; footer ve SSS'te kullanılır."),
        (UygulamaAciklama, "Eczaneniz için stok, etiket ve barkod çözümü.", "Genel", 30, "Admin panel ve SSS'te uygulamayı tanımlayan kısa açıklama."),
        (Adres, "Bize Ulaşın", "Genel", 40, "Site footer'ında gösterilen adres bloğu başlığı."),
        (Telefon, "0(216) 621 69 60", "İletişim", 10, "Telefon; tel: linki olarak footer ve İletişim sayfasında kullanılır."),
        (Mail, "destek@gallara.com", "İletişim", 20, "Destek e-postası; mailto: linki olarak kullanılır."),
        (WhatsApp, "https://wa.me/905003037900", "İletişim", 30, ""),
        (WebAdres, "gallara.com", "İletişim", 40, "Footer'da sitenin kendine dönüş bağlantısı olan etiket."),
        (InstagramUrl, "https://www.instagram.com/gallara/", "Sosyal", 10, ""),
        (LinkedinUrl, "https://www.linkedin.com/company/gallara", "Sosyal", 20, ""),
        (YoutubeUrl, "https://www.youtube.com/@gallara", "Sosyal", 30, ""),
        (HakkimizdaUrl, "/Hakkimizda", "Sayfalar", 10, ""),
        (EgitimVideolariUrl, "/EgitimVideolari", "Sayfalar", 20, ""),
        (KullaniciSozlesmesiUrl, "/KullaniciSozlesmesi", "Sayfalar", 30, ""),
    ];
}
