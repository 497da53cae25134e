/*
 * Lists the asset paths used by the drug information dialog. Summary, card and footer icons are
 * relative URIs built by Icon from the shared Root folder. Sidebar navigation icons and an accent
 * image are plain path strings.
 */
using System;

namespace BRIVETIX.App.Constants;

public static class IlacBilgilendirmeModalIcons
{
    private const string Root = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/";
    /// <summary>
    /// Icon is declared at the bottom, but Root is a const, so this initialiser already sees the
    /// full folder path.
    /// </summary>
    public static readonly Uri SummaryDrug = Icon("SummaryDrug.svg");
    /// <summary>
    /// The navigation paths are const strings with the folder written out rather than URIs built
    /// from Root, so moving the folder means editing them separately. Being const, they are also
    /// copied into any code that reads them at compile time.
    /// </summary>
    public const string NavGenelBilgi = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavGenelBilgi.svg";
    public const string NavUyarilar = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavUyarilar.svg";
    public const string NavYanEtkiler = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavYanEtkiler.svg";
    public const string NavGebelik = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavGebelik.svg";
    public const string NavSaklama = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavSaklama.svg";
    public const string NavEtkilesimler = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavEtkilesimler.svg";
    public const string NavDoz = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavDoz.svg";
    public const string NavRafOmru = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavRafOmru.svg";
    public const string NavHazirlama = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/NavHazirlama.svg";

    /// <summary>
    /// The accent image is a PNG, kept as a plain string like the navigation entries.
    /// </summary>
    public const string AccentImage = "/Assets/Icons/Labels/TarifEtiketi/InfoModal/2195716093ba9d76b9244dd07c394a81a6deeb4d.png";

    public static readonly Uri CardUyarilar = Icon("CardUyarilar.svg");
    public static readonly Uri CardYanEtkiler = Icon("CardYanEtkiler.svg");
    public static readonly Uri CardGebelik = Icon("CardGebelik.svg");
    public static readonly Uri CardKontrendikasyon = Icon("CardKontrendikasyon.svg");
    public static readonly Uri CardSaklama = Icon("CardSaklama.svg");
    public static readonly Uri CardIlacEtkilesim = Icon("CardIlacEtkilesim.svg");
    public static readonly Uri CardBesinEtkilesim = Icon("CardBesinEtkilesim.svg");
    public static readonly Uri CardDozUnutma = Icon("CardDozUnutma.svg");
    public static readonly Uri CardEmzirme = Icon("CardEmzirme.svg");
    public static readonly Uri CardArac = Icon("CardArac.svg");
    public static readonly Uri CardDozAsimi = Icon("CardDozAsimi.svg");
    public static readonly Uri CardRafOmru = Icon("CardRafOmru.svg");
    public static readonly Uri CardHazirlama = Icon("CardHazirlama.svg");
    public static readonly Uri FooterInfo = Icon("FooterInfo.svg");

    private static Uri Icon(string fileName) => new(Root + fileName, UriKind.Relative);
}
