/*
 * Lists the label type keys stored in a design's etiketTuru field and turns a key into a name for
 * display.
 */
namespace BRIVETIX.App.Models.LabelDesign;

/// <summary>
/// Etiket turleri; etiketTuru alaninda kullanilan string anahtarlari.
/// </summary>
public static class LabelDesignEtiketTurleri
{
    public const string Serbest = "serbest";
    public const string Tarif = "tarif";
    public const string Majistral = "majistral";
    public const string Raf = "raf";
    public const string Kargo = "kargo";
    public const string SonraTeslim = "sonra-teslim";
    public const string YerliUrun = "yerli-urun";
    public const string Fiyat = "fiyat";
    public const string Uvh = "uvh";
    public const string Emanet = "emanet";

    /// <summary>
    /// Holds all ten keys once each, in an order of its own rather than the order of the constants.
    /// </summary>
    public static IReadOnlyList<string> All { get; } =
    [
        Serbest,
        Tarif,
        Uvh,
        Fiyat,
        Emanet,
        SonraTeslim,
        Majistral,
        Raf,
        Kargo,
        YerliUrun,
    ];

    public static string DisplayName(string etiketTuru)
    {
        // Matching is case-sensitive: an unknown key or a case variant such as "KARGO" is returned
        // unchanged, and a null key comes back as null through the discard arm.
        return etiketTuru switch
        {
            Serbest => "Serbest",
            Tarif => "Tarif",
            Uvh => "U.V.H",
            Fiyat => "Fiyat",
            Emanet => "Emanet",
            Majistral => "Majistral",
            Raf => "Raf",
            Kargo => "Kargo",
            SonraTeslim => "Sonra Teslim",
            YerliUrun => "Yerli Ürün",
            _ => etiketTuru,
        };
    }
}
