/*
 * Declares the storage keys, default display texts and a seed table for the configurable labels of
 * the opportunities page. Each key constant has a matching Default constant, and All joins the two
 * with a group name, a sort value, a description and a GenelAyarTur kind, so each setting is
 * defined in one place. All holds eighteen rows, one for each key constant.
 */
namespace BRIVETIX.Shared.GenelAyar;

/// <summary>
/// Holds no state: every member is a compile-time constant or the read-only All list, which is
/// built once when the type is initialised.
/// </summary>
public static class FirsatlarGenelAyarKeys
{
    /// <summary>
    /// Keys follow the dotted pattern Firsatlar.&lt;area&gt;.&lt;name&gt;; for example, the KPI
    /// labels share Firsatlar.Kpi and the CTA band settings share Firsatlar.Cta. Renaming one of
    /// these values changes the string that every user of the constant looks up.
    /// </summary>
    public const string SayfaBaslik = "Firsatlar.Sayfa.Baslik";
    public const string SayfaAltBaslik = "Firsatlar.Sayfa.AltBaslik";
    public const string KpiAktifEtiket = "Firsatlar.Kpi.AktifEtiket";
    public const string KpiSizeOzelEtiket = "Firsatlar.Kpi.SizeOzelEtiket";
    public const string KpiKazancEtiket = "Firsatlar.Kpi.KazancEtiket";
    public const string KpiSonEklenenEtiket = "Firsatlar.Kpi.SonEklenenEtiket";
    public const string OrtaklarBaslik = "Firsatlar.Ortaklar.Baslik";
    public const string CtaBaslik = "Firsatlar.Cta.Baslik";
    public const string CtaGovde = "Firsatlar.Cta.Govde";
    public const string CtaButonMetin = "Firsatlar.Cta.ButonMetin";
    public const string CtaButonAksiyon = "Firsatlar.Cta.ButonAksiyon";
    public const string CtaButonUrl = "Firsatlar.Cta.ButonUrl";
    public const string CtaGorunur = "Firsatlar.Cta.Gorunur";
    public const string FiltreTumuEtiket = "Firsatlar.Filtre.TumuEtiket";
    public const string FiltreSizeOzelEtiket = "Firsatlar.Filtre.SizeOzelEtiket";
    public const string VarsayilanRozet = "Firsatlar.Varsayilan.Rozet";
    public const string VarsayilanDetayButon = "Firsatlar.Varsayilan.DetayButon";
    /// <summary>
    /// KartDetayButon is separate from VarsayilanDetayButon. Per their rows in All,
    /// VarsayilanDetayButon is the button text used when a record has none, and KartDetayButon is
    /// the short link label shown when that default text is in use.
    /// </summary>
    public const string KartDetayButon = "Firsatlar.Kart.DetayButon";

    /// <summary>
    /// These Turkish display strings are referenced by All, so editing one here changes both the
    /// constant and the value seeded for its key.
    /// </summary>
    public const string DefaultSayfaBaslik = "Fırsatlar";
    public const string DefaultSayfaAltBaslik = "Çözüm ortaklarımızın sunduğu özel avantajları keşfedin.";
    public const string DefaultKpiAktif = "Aktif Fırsatlar";
    public const string DefaultKpiSizeOzel = "Size Özel";
    public const string DefaultKpiKazanc = "En Çok Kazandıran";
    public const string DefaultKpiSonEklenen = "Son Eklenen";
    public const string DefaultOrtaklarBaslik = "Öne Çıkan Ortaklar";
    public const string DefaultCtaBaslik = "Size Özel Fırsatlar";
    public const string DefaultCtaGovde = "Kullanım alışkanlıklarınıza ve eczane hacminize uygun özel teklifleri inceleyin.";
    public const string DefaultCtaButonMetin = "Teklifleri Gör";
    /// <summary>
    /// This default is one of the three values listed in the CtaButonAksiyon row's description
    /// (Tumu, SizeOzel, UrlVeyaSecilen). That row and the CtaGorunur row are the only two typed
    /// GenelAyarTur.Secenek.
    /// </summary>
    public const string DefaultCtaButonAksiyon = "SizeOzel";
    public const string DefaultCtaButonUrl = "";
    /// <summary>
    /// The flag is held as the string "1" rather than a bool because every value in All is a
    /// string. "1" is among the values the CtaGorunur description counts as visible.
    /// </summary>
    public const string DefaultCtaGorunur = "1";
    public const string DefaultFiltreTumu = "Tümü";
    public const string DefaultFiltreSizeOzel = "Size Özel";
    public const string DefaultRozet = "Öne Çıkan Fırsat";
    public const string DefaultDetayButon = "Detayları Gör";
    public const string DefaultKartDetayButon = "Detaylar";

    /// <summary>
    /// Tuple fields are positional, so each row must keep the order key, value, group, Sirra,
    /// description, kind. Every row uses the group "Fırsatlar sayfası", and Sirra runs 10, 20 … 180
    /// in key order. The gaps of ten let a new row go between two existing ones without
    /// renumbering, for example at 115 between 110 and 120.
    /// </summary>
    public static IReadOnlyList<(string Anahtar, string? Deger, string Grup, int Sirra, string Aciklama, GenelAyarTur Tur)> All { get; } =
    [
        (SayfaBaslik, DefaultSayfaBaslik, "Fırsatlar sayfası", 10, "Sayfa H1 başlığı.", GenelAyarTur.Metin),
        (SayfaAltBaslik, DefaultSayfaAltBaslik, "Fırsatlar sayfası", 20, "Sayfa alt açıklaması.", GenelAyarTur.Metin),
        (KpiAktifEtiket, DefaultKpiAktif, "Fırsatlar sayfası", 30, "KPI etiketi: aktif fırsat/indirim sayısı.", GenelAyarTur.Metin),
        (KpiSizeOzelEtiket, DefaultKpiSizeOzel, "Fırsatlar sayfası", 40, "KPI etiketi: size özel fırsat sayısı.", GenelAyarTur.Metin),
        (KpiKazancEtiket, DefaultKpiKazanc, "Fırsatlar sayfası", 50, "KPI etiketi: instant indirimlerden gelen toplam kazanç.", GenelAyarTur.Metin),
        (KpiSonEklenenEtiket, DefaultKpiSonEklenen, "Fırsatlar sayfası", 60, "KPI etiketi: en son eklenen fırsatın başlığı (KAYIT: izlenimi kapatmak için).", GenelAyarTur.Metin),
        (OrtaklarBaslik, DefaultOrtaklarBaslik, "Fırsatlar sayfası", 70, "Ortak logo bandı başlığı.", GenelAyarTur.Metin),
        (CtaBaslik, DefaultCtaBaslik, "Fırsatlar sayfası", 80, "Sayfanın altındaki ayrılmış CTA bandı başlığı (Casino CTA-banner benzeri).", GenelAyarTur.Metin),
        (CtaGovde, DefaultCtaGovde, "Fırsatlar sayfası", 90, "CTA bandının açıklama metni.", GenelAyarTur.Metin),
        (CtaButonMetin, DefaultCtaButonMetin, "Fırsatlar sayfası", 100, "CTA butonunun görünen metni.", GenelAyarTur.Metin),
        (CtaButonAksiyon, DefaultCtaButonAksiyon, "Fırsatlar sayfası", 110, "CTA butonunun filtreyi çalıştıracak aksiyonu. Geçerli değerler: Tumu, SizeOzel, UrlVeyaSecilen. UrlVeyaSecilen deyince filtre değiştirilmez, panel 'CtaButonUrl' boşsa kartlardan ilkine yönlenir, doluysa oraya gider.", GenelAyarTur.Secenek),
        (CtaButonUrl, DefaultCtaButonUrl, "Fırsatlar sayfası", 120, "", GenelAyarTur.Metin),
        (CtaGorunur, DefaultCtaGorunur, "Fırsatlar sayfası", 130, "CTA bandının görünürlük anahtarı. true/1/evet/yes/açık = görünür; diğer her şey = gizli.", GenelAyarTur.Secenek),
        (FiltreTumuEtiket, DefaultFiltreTumu, "Fırsatlar sayfası", 140, "Filtre çubuğundaki 'hepsi' butonu etiketi.", GenelAyarTur.Metin),
        (FiltreSizeOzelEtiket, DefaultFiltreSizeOzel, "Fırsatlar sayfası", 150, "KPI etiketi: size özel fırsat sayısı.", GenelAyarTur.Metin),
        (VarsayilanRozet, DefaultRozet, "Fırsatlar sayfası", 160, "Kartta gösterilecek varsayılan rozet metni (kayıtta rozet yazılmadıysa).", GenelAyarTur.Metin),
        (VarsayilanDetayButon, DefaultDetayButon, "Fırsatlar sayfası", 170, "Kart detay butonunun varsayılan metni (kayıtta buton metni yazılmadıysa).", GenelAyarTur.Metin),
        (KartDetayButon, DefaultKartDetayButon, "Fırsatlar sayfası", 180, "Varsayılan 'Detayları Gör' kullanıldığında kartın altındaki linkin kısa etiketi (Casino LinkLabel benzeri).", GenelAyarTur.Metin),
    ];
}
