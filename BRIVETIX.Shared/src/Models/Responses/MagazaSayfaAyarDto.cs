/*
 * Holds the text of the store shell and its pages as one flat set of string properties, grouped by
 * area: menu and header, discover page, campaigns, orders, invoices, favorites, subscriptions, the
 * cart overlay and the discover product card. Each property gets its starting value from a call on
 * ic.iu in its initializer, so a fresh instance already has a value assigned to every field.
 * CreateDefaults is only a parameterless construction, so it yields exactly these initializer
 * values. Values set later, for example by an object initializer or a deserializer, replace them
 * one field at a time.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Mağaza shell ve sayfa metinleri — admin <c>SiteMagazaSayfaAyar</c> satırı.
/// </summary>
public class MagazaSayfaAyarDto
{
    public string MenuBaslik { get; set; } = ic.iu.eA();

    public string MenuKesfet { get; set; } = ic.iu.ea();

    public string MenuKampanyalar { get; set; } = ic.iu.eB();

    public string MenuSiparisler { get; set; } = ic.iu.eb();

    public string MenuAbonelikler { get; set; } = ic.iu.eC();

    public string MenuFaturalar { get; set; } = ic.iu.ec();

    public string MenuFavoriler { get; set; } = ic.iu.eD();

    public string HeaderMagazayaGit { get; set; } = ic.iu.ed();

    public string KesfetSayfaBaslik { get; set; } = ic.iu.eE();

    public string KesfetSayfaAlt { get; set; } = ic.iu.ee();

    public string KesfetAramaPlaceholder { get; set; } = ic.iu.eF();

    /// <summary>
    /// Uses the same ic.iu.ea call as MenuKesfet, so both start from the same initializer, but they
    /// are separate properties and can be set independently.
    /// </summary>
    public string KesfetBolumBaslik { get; set; } = ic.iu.ea();

    public string KesfetFiltreKategori { get; set; } = ic.iu.ef();

    public string KesfetFiltreFiyat { get; set; } = ic.iu.eG();

    public string KesfetFiltreStok { get; set; } = ic.iu.eg();

    public string KesfetFiltreSiralama { get; set; } = ic.iu.eH();

    /// <summary>
    /// Shares the ic.iu.eB initializer call with MenuKampanyalar; assigning one of them leaves the
    /// other unchanged.
    /// </summary>
    public string KesfetKampanyaBolumBaslik { get; set; } = ic.iu.eB();

    public string KesfetKampanyaBolumAlt { get; set; } = ic.iu.eh();

    public string KesfetTeaserRozet { get; set; } = ic.iu.eI();

    public string KesfetTeaserBaslik { get; set; } = ic.iu.ei();

    public string KesfetTeaserAlt { get; set; } = ic.iu.eJ();

    public string KesfetTeaserButon { get; set; } = ic.iu.ej();

    public string KesfetBosArama { get; set; } = ic.iu.eK();

    public string KesfetPillUrunSonek { get; set; } = ic.iu.ek();

    // --- Kampanyalar sayfası ---
    public string KampanyaSayfaBaslik { get; set; } = ic.iu.eL();

    public string KampanyaSayfaAlt { get; set; } = ic.iu.el();

    /// <summary>
    /// Starts from the same ic.iu.eF call as KesfetAramaPlaceholder, so the campaign and discover
    /// search boxes share an initial source while staying separately settable.
    /// </summary>
    public string KampanyaAramaPlaceholder { get; set; } = ic.iu.eF();

    public string KampanyaKpiAktifEtiket { get; set; } = ic.iu.eM();

    public string KampanyaKpiAktifAlt { get; set; } = ic.iu.em();

    public string KampanyaKpiYaklasanEtiket { get; set; } = ic.iu.eN();

    public string KampanyaKpiPaketEtiket { get; set; } = ic.iu.en();

    public string KampanyaKpiDijitalEtiket { get; set; } = ic.iu.eO();

    // --- Siparişlerim sayfası ---
    public string SiparisSayfaBaslik { get; set; } = ic.iu.eb();

    public string SiparisSayfaAlt { get; set; } = ic.iu.eo();

    // --- Faturalarım sayfası ---
    public string FaturaSayfaBaslik { get; set; } = ic.iu.ec();

    public string FaturaSayfaAlt { get; set; } = ic.iu.eP();

    // --- Favorilerim sayfası ---
    public string FavoriSayfaBaslik { get; set; } = ic.iu.eD();

    public string FavoriSayfaAlt { get; set; } = ic.iu.ep();

    // --- Abonelikler sayfası ---
    public string AbonelikSayfaBaslik { get; set; } = ic.iu.eQ();

    public string AbonelikSayfaAlt { get; set; } = ic.iu.eq();

    public string AbonelikAramaPlaceholder { get; set; } = ic.iu.eR();

    public string AbonelikYeniButon { get; set; } = ic.iu.er();

    public string AbonelikCtaBaslik { get; set; } = ic.iu.eS();

    public string AbonelikCtaGovde { get; set; } = ic.iu.es();

    public string AbonelikCtaButon { get; set; } = ic.iu.eT();

    public string AbonelikDestekBaslik { get; set; } = ic.iu.et();

    public string AbonelikDestekAlt { get; set; } = ic.iu.eU();

    public string AbonelikDestekLink { get; set; } = ic.iu.eu();

    public string AbonelikKpiAktifEtiket { get; set; } = ic.iu.eV();

    public string AbonelikKpiYaklasanEtiket { get; set; } = ic.iu.ev();

    public string AbonelikKpiBuAyEtiket { get; set; } = ic.iu.eW();

    // --- Sepet overlay ---
    public string SepetBaslik { get; set; } = ic.iu.ew();

    public string SepetTemizle { get; set; } = ic.iu.eX();

    public string SepetOnayla { get; set; } = ic.iu.ex();

    public string SepetDevam { get; set; } = ic.iu.eY();

    public string SepetUcretsizKargoBanner { get; set; } = ic.iu.ey();

    // --- Kesfet ürün kartı metinleri ---
    public string KartSepeteEkle { get; set; } = ic.iu.eZ();

    public string KartUyumluEtiket { get; set; } = ic.iu.ez();

    /// <summary>
    /// Stored as a plain string like every other property here; the class itself does no formatting
    /// on any of them.
    /// </summary>
    public string KartIndirimRozetSablon { get; set; } = ic.iu.FA();

    /// <summary>
    /// Returns a new instance on each call, so a caller can change the result without affecting any
    /// other copy; every value comes from the property initializers run during that construction.
    /// </summary>
    public static MagazaSayfaAyarDto CreateDefaults() => new();
}
