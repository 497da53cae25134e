/*
 * The texts of the usage highlight menu and the way back from a label's usage text to the option
 * that wrote it.
 */
namespace BRIVETIX.App.Helpers;

public static class TarifEtiketiUsageHighlightFormatter
{
    public static string GetMenuLabel(TarifEtiketiUsageHighlightOptionKind kind) => kind switch
    {
        TarifEtiketiUsageHighlightOptionKind.Sabah => "Sabah",
        TarifEtiketiUsageHighlightOptionKind.Ogle => "Öğle",
        TarifEtiketiUsageHighlightOptionKind.Aksam => "Akşam",
        TarifEtiketiUsageHighlightOptionKind.Gece => "Gece",
        TarifEtiketiUsageHighlightOptionKind.SabahAksam => "Sabah - Akşam",
        TarifEtiketiUsageHighlightOptionKind.SabahOgleAksam => "Sabah - Öğle - Akşam",
        TarifEtiketiUsageHighlightOptionKind.SabahOgleAksamGece => "Sabah - Öğle - Akşam - Gece",
        TarifEtiketiUsageHighlightOptionKind.Saat8 => "8 saatte bir",
        TarifEtiketiUsageHighlightOptionKind.Saat12 => "12 saatte bir",
        TarifEtiketiUsageHighlightOptionKind.Saat24 => "24 saatte bir",
        TarifEtiketiUsageHighlightOptionKind.GundeXDefa => "Günde X defa",
        TarifEtiketiUsageHighlightOptionKind.YatmadanOnce => "Yatmadan önce",
        _ => "Varsayılan"
    };

    /// <summary>
    /// The option whose menu text equals the given text (trimmed, ignoring case), or null when the
    /// text is blank or was not written by the menu. Varsayilan is never matched.
    /// </summary>
    public static TarifEtiketiUsageHighlightOptionKind? MatchOption(string? currentText)
    {
        if (string.IsNullOrWhiteSpace(currentText))
            return null;

        var text = currentText.Trim();
        foreach (var kind in Enum.GetValues<TarifEtiketiUsageHighlightOptionKind>())
        {
            if (kind != TarifEtiketiUsageHighlightOptionKind.Varsayilan
                && string.Equals(GetMenuLabel(kind), text, StringComparison.CurrentCultureIgnoreCase))
                return kind;
        }

        return null;
    }
}
