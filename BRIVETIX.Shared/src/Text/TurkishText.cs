using System.Globalization;

namespace BRIVETIX.Shared.Text;

/// <summary>
/// Türkçe I/İ, ı/i, ö/Ö gibi harfleri kapsayan karşılaştırmalar için paylaşılan yardımcı.
/// </summary>
public static class TurkishText
{
    private static readonly CompareInfo TrCompare = CultureInfo.GetCultureInfo("tr-TR").CompareInfo;

    public static bool ContainsIgnoreCase(string? haystack, string? needle)
    {
        // A null or empty needle counts as found, even in a null haystack.
        if (string.IsNullOrEmpty(needle))
            return true;
        if (string.IsNullOrEmpty(haystack))
            return false;

        return TrCompare.IndexOf(haystack, needle, CompareOptions.IgnoreCase) >= 0;
    }

    public static bool EqualsIgnoreCase(string? a, string? b)
    {
        // Two nulls are equal, and null never equals a non-null string.
        if (a is null && b is null)
            return true;
        if (a is null || b is null)
            return false;

        return TrCompare.Compare(a, b, CompareOptions.IgnoreCase) == 0;
    }
}
