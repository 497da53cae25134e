/*
 * Keeps the per-language tariff texts and the customisation state of a tariff: two selections, a
 * save scope, a saved flag and one text set for each supported language code. Both classes copy
 * themselves in depth, so a clone can be edited without touching the original.
 */
namespace BRIVETIX.App.Models;

public sealed class TarifDilMetinleri
{
    public string Endikasyon { get; set; } = string.Empty;
    public string KullanimTarifi { get; set; } = string.Empty;
    public string Uyari { get; set; } = string.Empty;
    public string Uvh { get; set; } = string.Empty;

    public TarifDilMetinleri Clone()
    {
        return new TarifDilMetinleri
        {
            Endikasyon = Endikasyon,
            KullanimTarifi = KullanimTarifi,
            Uyari = Uyari,
            Uvh = Uvh,
        };
    }
}

public sealed class TarifOzellestirmeState
{
    public static readonly string[] SupportedLanguages = ["TR", "EN", "RU", "AR", "BG"];

    public AcTokSecimi AcTok { get; set; }
    public TarifMetniSecimi TarifMetni { get; set; }
    /// <summary>
    /// Starts with a separate empty text set for each of the five codes; a dictionary assigned
    /// through the setter holds only the keys it was given.
    /// </summary>
    public Dictionary<string, TarifDilMetinleri> DilMetinleri { get; set; } = SupportedLanguages
        .ToDictionary(language => language, _ => new TarifDilMetinleri());
    public TarifKaydetmeKapsami KaydetmeKapsami { get; set; }
    public bool IsSaved { get; set; }

    /// <summary>
    /// True only once saved and with at least one of the two selections not None; for example,
    /// saved with both at None gives false.
    /// </summary>
    public bool ShouldShowPersonalRecipe => IsSaved && (AcTok != AcTokSecimi.None || TarifMetni != TarifMetniSecimi.None);

    public TarifOzellestirmeState Clone()
    {
        return new TarifOzellestirmeState
        {
            AcTok = AcTok,
            TarifMetni = TarifMetni,
            DilMetinleri = DilMetinleri.ToDictionary(pair => pair.Key, pair => pair.Value.Clone()),
            KaydetmeKapsami = KaydetmeKapsami,
            IsSaved = IsSaved,
        };
    }

    /// <summary>
    /// The returned state has its enum properties at their zero value, IsSaved false and empty
    /// texts for every supported language.
    /// </summary>
    public static TarifOzellestirmeState CreateDefault()
    {
        return new TarifOzellestirmeState();
    }
}
