namespace BRIVETIX.Shared.UI;

/// <summary>
/// General-setting group names. Their real values are not part of this repository; each holds its own name.
/// </summary>
public static class BRIVETIXGenelAyarConst
{
    public const string GRUP_MAGAZA_GENEL = nameof(GRUP_MAGAZA_GENEL);
}
