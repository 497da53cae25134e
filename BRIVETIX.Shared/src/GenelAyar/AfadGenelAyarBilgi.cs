namespace BRIVETIX.Shared.GenelAyar;

/// <summary>
/// Display names of the earthquake (AFAD) settings. Their real values are not part of this repository; each holds its own name.
/// </summary>
public static class AfadGenelAyarBilgi
{
    public const string DepremGmKodu = nameof(DepremGmKodu);
    public const string DepremSmKodu = nameof(DepremSmKodu);
    public const string DepremIlcelerKodu = nameof(DepremIlcelerKodu);
    public const string DepremMobilKodu = nameof(DepremMobilKodu);
}
