namespace BRIVETIX.Shared.GenelAyar;

/// <summary>
/// Earthquake (AFAD) setting codes and their group, read by GenelAyarUiCatalog. Their real values are not part of this repository; each holds its own name.
/// </summary>
public static class AfadSystemAyarlari
{
    public const string DepremGmKodu = nameof(DepremGmKodu);
    public const string GrupPelvetia = nameof(GrupPelvetia);
    public const string DepremSmKodu = nameof(DepremSmKodu);
    public const string DepremIlcelerKodu = nameof(DepremIlcelerKodu);
    public const string DepremMobilKodu = nameof(DepremMobilKodu);
}
