/*
 * Maps the language selected for a dosage label to its code, prefix and text direction, with AR as
 * the only right-to-left entry.
 */
namespace BRIVETIX.App.Helpers;

public static class TarifEtiketiDilHelper
{
    /// <summary>Combobox sırası: TR, EN, RU, AR, BG</summary>
    public static readonly (string Label, int Kod, string Prefix, bool RightToLeft)[] Languages =
    [
        ("TR", 1, "TR", false),
        ("EN", 2, "EN", false),
        ("RU", 3, "RU", false),
        ("AR", 4, "AR", true),
        ("BG", 5, "BG", false)
    ];

    /// <summary>
    /// Indexes Languages by position, so the combobox items must stay in the same order. Any
    /// out-of-range index, such as -1 with nothing selected, falls back to the first entry, TR.
    /// </summary>
    public static (int Kod, string Prefix, bool RightToLeft) Resolve(int selectedIndex)
    {
        if (selectedIndex < 0 || selectedIndex >= Languages.Length)
            return (Languages[0].Kod, Languages[0].Prefix, Languages[0].RightToLeft);

        var item = Languages[selectedIndex];
        return (item.Kod, item.Prefix, item.RightToLeft);
    }
}
