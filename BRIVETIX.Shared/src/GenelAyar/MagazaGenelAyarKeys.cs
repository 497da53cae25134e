/*
 * Defines the store's setting keys as string constants, a parallel set of fallback strings, and
 * the All list that ties each key to a display label, a group, a sort position, an optional
 * fallback and a value type. The key and fallback constants are only names and texts; All is the
 * single place that links them. Adding a setting therefore takes three edits: a key, usually a
 * fallback, and an entry in All. Every entry in All uses the same group, the three numeric
 * settings come first, and values stay strings even when typed as numbers, so readers must parse
 * them.
 */
using BRIVETIX.Shared.UI;

namespace BRIVETIX.Shared.GenelAyar;

/// <summary>
/// Mağaza uygulaması ve eklenti arayüzü için kullanılacak genel ayar anahtarları.
/// Bu anahtarlar hem sistem panelindeki seed listelerinde hem katalog hem de mağaza
/// modülünde aynı anda kullanıldığı için buradan tek bir merkezi kaynak üzerinden
/// referans edilir.
/// </summary>
public static class MagazaGenelAyarKeys
{
    /// <summary>
    /// Every key starts with "Magaza.". The second dotted segment names the page or widget (Menu,
    /// Kesfet, Sepet…), and the four general settings have no such segment. These are public
    /// consts, so C# copies their values into any assembly that references them. Changing a key
    /// string only takes effect in consumers once they are rebuilt. All types this key as Sayi and
    /// seeds it at position 10.
    /// </summary>
    public const string UcretsizKargoEsigi = "Magaza.UcretsizKargoEsigi";
    /// <summary>
    /// All gives this key position 15, between the threshold at 10 and the day count at 20. The
    /// gaps of ten between positions leave room to insert settings like this without renumbering
    /// the others.
    /// </summary>
    public const string KargoUcreti = "Magaza.KargoUcreti";
    /// <summary>
    /// All's label describes this key as a threshold counted in days, and its fallback is "14". It
    /// is the third and last entry that All types as Sayi, so its text must be parsed as a number
    /// before use.
    /// </summary>
    public const string KampanyaYakinGun = "Magaza.KampanyaYakinGun";
    /// <summary>
    /// This is the first general setting typed as Metin. Its fallback is a comma-separated list, so
    /// consumers must split it on commas; a name that itself contains a comma cannot be represented
    /// in this format.
    /// </summary>
    public const string KargoFirmalari = "Magaza.KargoFirmalari";
    /// <summary>
    /// The six vitrin keys are the only keys with no Default constant, and All seeds each of them
    /// with null. Any reader of these six must handle a missing value instead of relying on a
    /// fallback.
    /// </summary>
    public const string VitrinGuven1Baslik = "Magaza.Vitrin.Guven1Baslik";
    public const string VitrinGuven1Alt = "Magaza.Vitrin.Guven1Alt";
    /// <summary>
    /// Each card's title and subtext take adjacent positions: 40/41, 50/51 and 60/61. The subtext
    /// therefore always sorts directly after its title.
    /// </summary>
    public const string VitrinGuven2Baslik = "Magaza.Vitrin.Guven2Baslik";
    public const string VitrinGuven2Alt = "Magaza.Vitrin.Guven2Alt";
    public const string VitrinGuven3Baslik = "Magaza.Vitrin.Guven3Baslik";
    /// <summary>
    /// This is the last vitrin key. A fourth card would fit as a 70/71 pair, which still stays
    /// below the menu block that starts at 100.
    /// </summary>
    public const string VitrinGuven3Alt = "Magaza.Vitrin.Guven3Alt";
    /// <summary>
    /// The seven menu keys take positions 100–106 in All, in the order they are declared here. The
    /// list's order and these positions match throughout.
    /// </summary>
    public const string MenuBaslik = "Magaza.Menu.Baslik";
    public const string MenuKesfet = "Magaza.Menu.Kesfet";
    public const string MenuKampanyalar = "Magaza.Menu.Kampanyalar";
    public const string MenuSiparisler = "Magaza.Menu.Siparisler";
    public const string MenuAbonelikler = "Magaza.Menu.Abonelikler";
    public const string MenuFaturalar = "Magaza.Menu.Faturalar";
    public const string MenuFavoriler = "Magaza.Menu.Favoriler";
    /// <summary>
    /// This key uses a Header segment rather than Menu, yet All places it at 107, directly after
    /// the menu entries.
    /// </summary>
    public const string HeaderMagazayaGit = "Magaza.Header.MagazayaGit";
    /// <summary>
    /// The sixteen Kesfet keys fill positions 110–125 without gaps. A new Kesfet entry would push
    /// past 125 into the spare room before the campaign block at 130.
    /// </summary>
    public const string KesfetSayfaBaslik = "Magaza.Kesfet.SayfaBaslik";
    public const string KesfetSayfaAlt = "Magaza.Kesfet.SayfaAlt";
    /// <summary>
    /// Its fallback text is identical to the campaign page's search placeholder. The two are
    /// separate constants, so editing one leaves the other unchanged.
    /// </summary>
    public const string KesfetAramaPlaceholder = "Magaza.Kesfet.AramaPlaceholder";
    public const string KesfetBolumBaslik = "Magaza.Kesfet.BolumBaslik";
    /// <summary>
    /// The four filter labels take consecutive positions 114–117, which keeps them together in the
    /// order declared here.
    /// </summary>
    public const string KesfetFiltreKategori = "Magaza.Kesfet.FiltreKategori";
    public const string KesfetFiltreFiyat = "Magaza.Kesfet.FiltreFiyat";
    public const string KesfetFiltreStok = "Magaza.Kesfet.FiltreStok";
    public const string KesfetFiltreSiralama = "Magaza.Kesfet.FiltreSiralama";
    /// <summary>
    /// These two keys cover a campaign section inside the Kesfet page. They are distinct from the
    /// Kampanya.* keys further down, which have their own page segment.
    /// </summary>
    public const string KesfetKampanyaBolumBaslik = "Magaza.Kesfet.KampanyaBolumBaslik";
    public const string KesfetKampanyaBolumAlt = "Magaza.Kesfet.KampanyaBolumAlt";
    /// <summary>
    /// The four teaser keys take positions 120–123.
    /// </summary>
    public const string KesfetTeaserRozet = "Magaza.Kesfet.TeaserRozet";
    public const string KesfetTeaserBaslik = "Magaza.Kesfet.TeaserBaslik";
    public const string KesfetTeaserAlt = "Magaza.Kesfet.TeaserAlt";
    public const string KesfetTeaserButon = "Magaza.Kesfet.TeaserButon";
    /// <summary>
    /// This key holds the message for a search that finds no match. Its fallback is a full
    /// sentence.
    /// </summary>
    public const string KesfetBosArama = "Magaza.Kesfet.BosArama";
    /// <summary>
    /// Its fallback is a single bare word with no {0} slot. The only two keys whose fallbacks
    /// contain a slot are the cart banner and the card discount badge.
    /// </summary>
    public const string KesfetPillUrunSonek = "Magaza.Kesfet.PillUrunSonek";
    /// <summary>
    /// The eight campaign-page keys fill positions 130–137 in All.
    /// </summary>
    public const string KampanyaSayfaBaslik = "Magaza.Kampanya.SayfaBaslik";
    public const string KampanyaSayfaAlt = "Magaza.Kampanya.SayfaAlt";
    public const string KampanyaAramaPlaceholder = "Magaza.Kampanya.AramaPlaceholder";
    /// <summary>
    /// Of the four campaign KPI labels, only the active one has a companion Alt key, at position
    /// 134.
    /// </summary>
    public const string KampanyaKpiAktifEtiket = "Magaza.Kampanya.KpiAktifEtiket";
    public const string KampanyaKpiAktifAlt = "Magaza.Kampanya.KpiAktifAlt";
    public const string KampanyaKpiYaklasanEtiket = "Magaza.Kampanya.KpiYaklasanEtiket";
    public const string KampanyaKpiPaketEtiket = "Magaza.Kampanya.KpiPaketEtiket";
    public const string KampanyaKpiDijitalEtiket = "Magaza.Kampanya.KpiDijitalEtiket";
    /// <summary>
    /// The order, invoice and favourites pages have two keys each, a title and a subtext. Together
    /// they fill positions 140–145.
    /// </summary>
    public const string SiparisSayfaBaslik = "Magaza.Siparis.SayfaBaslik";
    public const string SiparisSayfaAlt = "Magaza.Siparis.SayfaAlt";
    public const string FaturaSayfaBaslik = "Magaza.Fatura.SayfaBaslik";
    public const string FaturaSayfaAlt = "Magaza.Fatura.SayfaAlt";
    public const string FavoriSayfaBaslik = "Magaza.Favori.SayfaBaslik";
    public const string FavoriSayfaAlt = "Magaza.Favori.SayfaAlt";
    /// <summary>
    /// The thirteen subscription keys fill positions 150–162 exactly, so there is no free slot
    /// inside this block.
    /// </summary>
    public const string AbonelikSayfaBaslik = "Magaza.Abonelik.SayfaBaslik";
    public const string AbonelikSayfaAlt = "Magaza.Abonelik.SayfaAlt";
    public const string AbonelikAramaPlaceholder = "Magaza.Abonelik.AramaPlaceholder";
    public const string AbonelikYeniButon = "Magaza.Abonelik.YeniButon";
    /// <summary>
    /// The call-to-action keys come in three parts: title, body and button, at positions 154–156.
    /// </summary>
    public const string AbonelikCtaBaslik = "Magaza.Abonelik.CtaBaslik";
    public const string AbonelikCtaGovde = "Magaza.Abonelik.CtaGovde";
    public const string AbonelikCtaButon = "Magaza.Abonelik.CtaButon";
    /// <summary>
    /// The support title, subtext and link text take positions 157–159.
    /// </summary>
    public const string AbonelikDestekBaslik = "Magaza.Abonelik.DestekBaslik";
    public const string AbonelikDestekAlt = "Magaza.Abonelik.DestekAlt";
    public const string AbonelikDestekLink = "Magaza.Abonelik.DestekLink";
    /// <summary>
    /// The three subscription KPI labels end the block at 160–162.
    /// </summary>
    public const string AbonelikKpiAktifEtiket = "Magaza.Abonelik.KpiAktifEtiket";
    public const string AbonelikKpiYaklasanEtiket = "Magaza.Abonelik.KpiYaklasanEtiket";
    public const string AbonelikKpiBuAyEtiket = "Magaza.Abonelik.KpiBuAyEtiket";
    /// <summary>
    /// The five cart keys take positions 170–174.
    /// </summary>
    public const string SepetBaslik = "Magaza.Sepet.Baslik";
    public const string SepetTemizle = "Magaza.Sepet.Temizle";
    public const string SepetOnayla = "Magaza.Sepet.Onayla";
    public const string SepetDevam = "Magaza.Sepet.Devam";
    /// <summary>
    /// The fallback for this key is a template containing {0}, so the rendering code must supply
    /// exactly one argument for it.
    /// </summary>
    public const string SepetUcretsizKargoBanner = "Magaza.Sepet.UcretsizKargoBanner";
    /// <summary>
    /// The three product-card keys close the list at positions 180–182, the highest positions in
    /// All.
    /// </summary>
    public const string KartSepeteEkle = "Magaza.Kart.SepeteEkle";
    public const string KartUyumluEtiket = "Magaza.Kart.UyumluEtiket";
    /// <summary>
    /// This is a template key like the cart banner. Its fallback reserves {0} for a value and keeps
    /// the currency text fixed in the template.
    /// </summary>
    public const string KartIndirimRozetSablon = "Magaza.Kart.IndirimRozetSablon";

    // Default değerler (Ayar tablosunda kayıt yoksa fallback)
    public const string DefaultUcretsizKargoEsigi = "1000";
   /// <summary>
   /// Numeric fallbacks are stored as text like every other value. This one parses to zero.
   /// </summary>
   public const string DefaultKargoUcreti = "0";
    /// <summary>
    /// Parsing this fallback gives 14, which fits the day-count label All gives its key.
    /// </summary>
    public const string DefaultKampanyaYakinGun = "14";
    /// <summary>
    /// The fallback has three entries and no spaces after the commas. A plain split on ','
    /// therefore yields three names with no leading spaces to trim.
    /// </summary>
    public const string DefaultKargoFirmalari = "Yurtici Kargo,MNG Kargo,Aras Kargo";
    /// <summary>
    /// The fallback is stored already in upper case and contains Ğ. Any code that changes the case
    /// of these texts has to use Turkish culture rules to keep letters like i/İ correct.
    /// </summary>
    public const string DefaultMenuBaslik = "MAĞAZA";
   /// <summary>
   /// This text is identical to DefaultKesfetBolumBaslik, but the two are independent constants.
   /// </summary>
   public const string DefaultMenuKesfet = "Keşfet";
    public const string DefaultMenuKampanyalar = "Kampanyalar";
   public const string DefaultMenuSiparisler = "Siparişlerim";
  public const string DefaultMenuAbonelikler = "Aboneliklerim";
    public const string DefaultMenuFaturalar = "Faturalar";
   public const string DefaultMenuFavoriler = "Favorilerim";
   /// <summary>
   /// This is the fallback for the header button key.
   /// </summary>
   public const string DefaultHeaderMagazayaGit = "Mağazaya Git";
    /// <summary>
    /// This is the title fallback for the Kesfet page. The Kesfet section heading uses a separate
    /// constant with different text.
    /// </summary>
    public const string DefaultKesfetSayfaBaslik = "Online Mağaza";
    public const string DefaultKesfetSayfaAlt = "Lisans, sarf malzeme, yazıcı ve donanım ihtiyaçlarınızı tek yerden yönetin.";
    /// <summary>
    /// The fallback text ends in an ellipsis character that is part of the stored string.
    /// </summary>
    public const string DefaultKesfetAramaPlaceholder = "Ürün, lisans veya paket ara...";
    public const string DefaultKesfetBolumBaslik = "Keşfet";
    public const string DefaultKesfetFiltreKategori = "Kategori";
    public const string DefaultKesfetFiltreFiyat = "Fiyat Aralığı";
    public const string DefaultKesfetFiltreStok = "Stok Durumu";
    public const string DefaultKesfetFiltreSiralama = "Sıralama";
    /// <summary>
    /// This text is identical to DefaultMenuKampanyalar, but changing either one does not affect
    /// the other.
    /// </summary>
    public const string DefaultKesfetKampanyaBolumBaslik = "Kampanyalar";
    public const string DefaultKesfetKampanyaBolumAlt = "Dönemsel avantajları ve özel fırsatları takip edin.";
    /// <summary>
    /// The fallback for the teaser badge is a single short word.
    /// </summary>
    public const string DefaultKesfetTeaserRozet = "Yeni";
    public const string DefaultKesfetTeaserBaslik = "Seçili Etiket Rulolarında Avantaj";
    public const string DefaultKesfetTeaserAlt = "Kampanya detaylarını inceleyin.";
   public const string DefaultKesfetTeaserButon = "Kampanyalara Git";
    public const string DefaultKesfetBosArama = "Aramanıza uygun ürün bulunamadı.";
    /// <summary>
    /// A single word with no placeholder or spacing. Any separator between it and neighbouring text
    /// has to come from the code that renders it.
    /// </summary>
    public const string DefaultKesfetPillUrunSonek = "ürün";
   /// <summary>
   /// The campaign page title fallback differs from the menu entry's text "Kampanyalar".
   /// </summary>
   public const string DefaultKampanyaSayfaBaslik = "Mağaza Kampanyaları";
    public const string DefaultKampanyaSayfaAlt = "Etiket, yazıcı, lisans ve donanım ürünlerinde dönemsel avantajları keşfedin.";
    /// <summary>
    /// This fallback repeats DefaultKesfetAramaPlaceholder character for character.
    /// </summary>
    public const string DefaultKampanyaAramaPlaceholder = "Ürün, lisans veya paket ara...";
    public const string DefaultKampanyaKpiAktifEtiket = "Aktif Kampanya";
    public const string DefaultKampanyaKpiAktifAlt = "Devam eden kampanyalar";
    public const string DefaultKampanyaKpiYaklasanEtiket = "Süresi Yaklaşan";
    public const string DefaultKampanyaKpiPaketEtiket = "Paket Avantajı";
    public const string DefaultKampanyaKpiDijitalEtiket = "Dijital Fırsat";
    /// <summary>
    /// This text is identical to DefaultMenuSiparisler. Likewise, the invoice and favourites titles
    /// below match their menu fallbacks.
    /// </summary>
    public const string DefaultSiparisSayfaBaslik = "Siparişlerim";
    public const string DefaultSiparisSayfaAlt = "Mağaza üzerinden verdiğiniz siparişleri takip edin, fatura ve kargo bilgilerine ulaşın.";
    public const string DefaultFaturaSayfaBaslik = "Faturalar";
    public const string DefaultFaturaSayfaAlt = "Mağaza siparişlerinize ait faturaları görüntüleyin, indirin ve yönetin.";
    public const string DefaultFavoriSayfaBaslik = "Favorilerim";
    public const string DefaultFavoriSayfaAlt = "Beğendiğiniz ürünleri kaydedin, karşılaştırın ve ihtiyaç duyduğunuzda hızlıca sepete ekleyin.";
    /// <summary>
    /// Unlike the order, invoice and favourites titles, this page title does not match its menu
    /// fallback: DefaultMenuAbonelikler reads "Aboneliklerim".
    /// </summary>
    public const string DefaultAbonelikSayfaBaslik = "Abonelikler";
    public const string DefaultAbonelikSayfaAlt = "GallaRa uygulama ve hizmet aboneliklerinizi yönetin.";
    public const string DefaultAbonelikAramaPlaceholder = "Abonelik, ürün veya plan ara...";
    public const string DefaultAbonelikYeniButon = "Yeni Abonelik";
    public const string DefaultAbonelikCtaBaslik = "İhtiyacınıza Uygun Planı Keşfedin";
    public const string DefaultAbonelikCtaGovde = "İşletmeniz büyüdükçe size özel çözümlerimizi";
    public const string DefaultAbonelikCtaButon = "Planları İncele";
    public const string DefaultAbonelikDestekBaslik = "Yardım mı gerekiyor?";
   public const string DefaultAbonelikDestekAlt = "Uzman ekibimiz destek için hazır.";
    /// <summary>
    /// The trailing arrow character is part of the stored link text.
    /// </summary>
    public const string DefaultAbonelikDestekLink = "Destek Talebi Oluştur →";
    public const string DefaultAbonelikKpiAktifEtiket = "Aktif Abonelik";
    public const string DefaultAbonelikKpiYaklasanEtiket = "Yaklaşan Yenileme";
    public const string DefaultAbonelikKpiBuAyEtiket = "Bu Ay Tutar";
 /// <summary>
 /// This is the cart title fallback. Positions 170–174 in All follow the order of these five cart
 /// constants.
 /// </summary>
 public const string DefaultSepetBaslik = "Sepetim";
    public const string DefaultSepetTemizle = "Temizle";
    public const string DefaultSepetOnayla = "Sepeti Onayla";
    public const string DefaultSepetDevam = "Alışverişe Devam Et";
    /// <summary>
    /// If formatted with string.Format, an argument of "1000 TL" produces "1000 TL üzeri
    /// alışverişlerde kargo ücretsiz!". Any literal brace added to this text would then need
    /// doubling.
    /// </summary>
    public const string DefaultSepetUcretsizKargoBanner = "{0} üzeri alışverişlerde kargo ücretsiz!";
    public const string DefaultKartSepeteEkle = "Sepete Ekle";
    public const string DefaultKartUyumluEtiket = "GallaRa Uyumlu";
  /// <summary>
  /// The currency text is fixed, so the argument supplies only the amount. Formatting with 250
  /// gives "250 TL İndirim". Leaving out the argument in string.Format throws a FormatException.
  /// </summary>
  public const string DefaultKartIndirimRozetSablon = "{0} TL İndirim";

    /// <summary>
    /// Eklenti'nin ilk açılışında yoksa seed etmek için liste.
    /// (Anahtar, label, grup, sıra, varsayılan değer, tür)
    /// </summary>
   public static IReadOnlyList<(string Anahtar, string Label, string Grup, int Sira, string? Varsayilan, GenelAyarTur Tur)> All { get; } =
        [
            (UcretsizKargoEsigi, "Ücretsiz Kargo Eşiği (TL)", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 10,
                DefaultUcretsizKargoEsigi, GenelAyarTur.Sayi),
            (KargoUcreti,         "Kargo Ücreti (TL)", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 15,
                DefaultKargoUcreti, GenelAyarTur.Sayi),
            (KampanyaYakinGun,    "Kampanya 'Yakında' Eşiği (gün)", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 20,
                DefaultKampanyaYakinGun, GenelAyarTur.Sayi),
            (KargoFirmalari,      "Kargo Firmaları", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 30,
                DefaultKargoFirmalari, GenelAyarTur.Metin),
            (VitrinGuven1Baslik,  "Vitrin Güven Kartı 1 Başlık", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 40,
                null, GenelAyarTur.Metin),
            (VitrinGuven1Alt,     "Vitrin Güven Kartı 1 Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 41,
                null, GenelAyarTur.Metin),
            (VitrinGuven2Baslik,  "Vitrin Güven Kartı 2 Başlık", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 50,
                null, GenelAyarTur.Metin),
            (VitrinGuven2Alt,     "Vitrin Güven Kartı 2 Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 51,
                null, GenelAyarTur.Metin),
            (VitrinGuven3Baslik,  "Vitrin Güven Kartı 3 Başlık", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 60,
                null, GenelAyarTur.Metin),
            (VitrinGuven3Alt,     "Vitrin Güven Kartı 3 Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 61,
                null, GenelAyarTur.Metin),
            (MenuBaslik,          "Sol Menü Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 100,
                DefaultMenuBaslik, GenelAyarTur.Metin),
            (MenuKesfet,          "Sol Menü: Keşfet", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 101,
                DefaultMenuKesfet, GenelAyarTur.Metin),
            (MenuKampanyalar,     "Sol Menü: Kampanyalar", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 102,
                DefaultMenuKampanyalar, GenelAyarTur.Metin),
            (MenuSiparisler,      "Sol Menü: Siparişlerim", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 103,
                DefaultMenuSiparisler, GenelAyarTur.Metin),
            (MenuAbonelikler,     "Sol Menü: Aboneliklerim", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 104,
                DefaultMenuAbonelikler, GenelAyarTur.Metin),
            (MenuFaturalar,       "Sol Menü: Faturalar", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 105,
                DefaultMenuFaturalar, GenelAyarTur.Metin),
            (MenuFavoriler,       "Sol Menü: Favoriler", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 106,
                DefaultMenuFavoriler, GenelAyarTur.Metin),
            (HeaderMagazayaGit,   "Header 'Mağazaya Git' Butonu", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 107,
                DefaultHeaderMagazayaGit, GenelAyarTur.Metin),
            (KesfetSayfaBaslik,   "Keşfet Sayfa Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 110,
                DefaultKesfetSayfaBaslik, GenelAyarTur.Metin),
            (KesfetSayfaAlt,      "Keşfet Sayfa Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 111,
                DefaultKesfetSayfaAlt, GenelAyarTur.Metin),
            (KesfetAramaPlaceholder, "Keşfet Arama Placeholder", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 112,
                DefaultKesfetAramaPlaceholder, GenelAyarTur.Metin),
            (KesfetBolumBaslik,   "Keşfet Bölüm Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 113,
                DefaultKesfetBolumBaslik, GenelAyarTur.Metin),
            (KesfetFiltreKategori, "Keşfet Filtre: Kategori", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 114,
                DefaultKesfetFiltreKategori, GenelAyarTur.Metin),
            (KesfetFiltreFiyat,   "Keşfet Filtre: Fiyat Aralığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 115,
                DefaultKesfetFiltreFiyat, GenelAyarTur.Metin),
            (KesfetFiltreStok,    "Keşfet Filtre: Stok Durumu", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 116,
                DefaultKesfetFiltreStok, GenelAyarTur.Metin),
            (KesfetFiltreSiralama, "Keşfet Filtre: Sıralama", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 117,
                DefaultKesfetFiltreSiralama, GenelAyarTur.Metin),
            (KesfetKampanyaBolumBaslik, "Keşfet Kampanya Bölüm Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 118,
                DefaultKesfetKampanyaBolumBaslik, GenelAyarTur.Metin),
            (KesfetKampanyaBolumAlt, "Keşfet Kampanya Bölüm Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 119,
                DefaultKesfetKampanyaBolumAlt, GenelAyarTur.Metin),
            (KesfetTeaserRozet,   "Keşfet Teaser Rozeti", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 120,
                DefaultKesfetTeaserRozet, GenelAyarTur.Metin),
            (KesfetTeaserBaslik,  "Keşfet Teaser Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 121,
                DefaultKesfetTeaserBaslik, GenelAyarTur.Metin),
            (KesfetTeaserAlt,     "Keşfet Teaser Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 122,
                DefaultKesfetTeaserAlt, GenelAyarTur.Metin),
            (KesfetTeaserButon,   "Keşfet Teaser Buton", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 123,
                DefaultKesfetTeaserButon, GenelAyarTur.Metin),
            (KesfetBosArama,      "Keşfet Boş Sonuç Mesajı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 124,
                DefaultKesfetBosArama, GenelAyarTur.Metin),
            (KesfetPillUrunSonek, "Keşfet Pill Ürün Sonek", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 125,
                DefaultKesfetPillUrunSonek, GenelAyarTur.Metin),
            (KampanyaSayfaBaslik, "Kampanya Sayfa Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 130,
                DefaultKampanyaSayfaBaslik, GenelAyarTur.Metin),
            (KampanyaSayfaAlt,    "Kampanya Sayfa Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 131,
                DefaultKampanyaSayfaAlt, GenelAyarTur.Metin),
            (KampanyaAramaPlaceholder, "Kampanya Arama Placeholder", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 132,
                DefaultKampanyaAramaPlaceholder, GenelAyarTur.Metin),
            (KampanyaKpiAktifEtiket, "Kampanya KPI: Aktif", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 133,
                DefaultKampanyaKpiAktifEtiket, GenelAyarTur.Metin),
            (KampanyaKpiAktifAlt, "Kampanya KPI: Aktif Alt", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 134,
                DefaultKampanyaKpiAktifAlt, GenelAyarTur.Metin),
            (KampanyaKpiYaklasanEtiket, "Kampanya KPI: Yaklaşan", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 135,
                DefaultKampanyaKpiYaklasanEtiket, GenelAyarTur.Metin),
            (KampanyaKpiPaketEtiket, "Kampanya KPI: Paket", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 136,
                DefaultKampanyaKpiPaketEtiket, GenelAyarTur.Metin),
            (KampanyaKpiDijitalEtiket, "Kampanya KPI: Dijital", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 137,
                DefaultKampanyaKpiDijitalEtiket, GenelAyarTur.Metin),
            (SiparisSayfaBaslik,  "Siparişlerim Sayfa Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 140,
                DefaultSiparisSayfaBaslik, GenelAyarTur.Metin),
            (SiparisSayfaAlt,     "Siparişlerim Sayfa Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 141,
                DefaultSiparisSayfaAlt, GenelAyarTur.Metin),
            (FaturaSayfaBaslik,   "Faturalar Sayfa Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 142,
                DefaultFaturaSayfaBaslik, GenelAyarTur.Metin),
            (FaturaSayfaAlt,      "Faturalar Sayfa Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 143,
                DefaultFaturaSayfaAlt, GenelAyarTur.Metin),
            (FavoriSayfaBaslik,   "Favorilerim Sayfa Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 144,
                DefaultFavoriSayfaBaslik, GenelAyarTur.Metin),
            (FavoriSayfaAlt,      "Favorilerim Sayfa Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 145,
                DefaultFavoriSayfaAlt, GenelAyarTur.Metin),
            (AbonelikSayfaBaslik, "Aboneliklerim Sayfa Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 150,
                DefaultAbonelikSayfaBaslik, GenelAyarTur.Metin),
            (AbonelikSayfaAlt,    "Aboneliklerim Sayfa Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 151,
                DefaultAbonelikSayfaAlt, GenelAyarTur.Metin),
            (AbonelikAramaPlaceholder, "Aboneliklerim Arama Placeholder", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 152,
                DefaultAbonelikAramaPlaceholder, GenelAyarTur.Metin),
            (AbonelikYeniButon,   "Aboneliklerim Yeni Buton", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 153,
                DefaultAbonelikYeniButon, GenelAyarTur.Metin),
            (AbonelikCtaBaslik,   "Aboneliklerim CTA Başlık", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 154,
                DefaultAbonelikCtaBaslik, GenelAyarTur.Metin),
            (AbonelikCtaGovde,    "Aboneliklerim CTA Gövde", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 155,
                DefaultAbonelikCtaGovde, GenelAyarTur.Metin),
            (AbonelikCtaButon,    "Aboneliklerim CTA Buton", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 156,
                DefaultAbonelikCtaButon, GenelAyarTur.Metin),
            (AbonelikDestekBaslik, "Aboneliklerim Destek Başlık", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 157,
                DefaultAbonelikDestekBaslik, GenelAyarTur.Metin),
            (AbonelikDestekAlt,   "Aboneliklerim Destek Alt Metin", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 158,
                DefaultAbonelikDestekAlt, GenelAyarTur.Metin),
            (AbonelikDestekLink,  "Aboneliklerim Destek Link", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 159,
                DefaultAbonelikDestekLink, GenelAyarTur.Metin),
            (AbonelikKpiAktifEtiket, "Abonelik KPI: Aktif", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 160,
                DefaultAbonelikKpiAktifEtiket, GenelAyarTur.Metin),
            (AbonelikKpiYaklasanEtiket, "Abonelik KPI: Yaklaşan", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 161,
                DefaultAbonelikKpiYaklasanEtiket, GenelAyarTur.Metin),
            (AbonelikKpiBuAyEtiket, "Abonelik KPI: Bu Ay", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 162,
                DefaultAbonelikKpiBuAyEtiket, GenelAyarTur.Metin),
            (SepetBaslik,         "Sepet Başlığı", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 170,
                DefaultSepetBaslik, GenelAyarTur.Metin),
            (SepetTemizle,        "Sepet 'Temizle' Butonu", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 171,
                DefaultSepetTemizle, GenelAyarTur.Metin),
            (SepetOnayla,         "Sepet 'Onayla' Butonu", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 172,
                DefaultSepetOnayla, GenelAyarTur.Metin),
            (SepetDevam,          "Sepet 'Alışverişe Devam' Butonu", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 173,
                DefaultSepetDevam, GenelAyarTur.Metin),
            (SepetUcretsizKargoBanner, "Sepet Ücretsiz Kargo Banner", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 174,
                DefaultSepetUcretsizKargoBanner, GenelAyarTur.Metin),
            (KartSepeteEkle,      "Kart 'Sepete Ekle' Butonu", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 180,
                DefaultKartSepeteEkle, GenelAyarTur.Metin),
            (KartUyumluEtiket,    "Kart Uyumluluk Etiketi", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 181,
                DefaultKartUyumluEtiket, GenelAyarTur.Metin),
            (KartIndirimRozetSablon, "Kart İndirim Rozeti Şablonu", BRIVETIXGenelAyarConst.GRUP_MAGAZA_GENEL, 182,
                DefaultKartIndirimRozetSablon, GenelAyarTur.Metin),
        ];
}
