/*
 * Converts between colour strings and WPF brushes, and parses numbers written with either decimal
 * separator.
 */
using System.Globalization;
using System.Windows.Media;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignBrushHelper
{
    public static Brush Parse(string? value, Brush fallback)
    {
        // "Transparent" in any case maps to the transparent brush; null or blank input gives the
        // fallback.
        if (string.IsNullOrWhiteSpace(value) || value.Equals("Transparent", StringComparison.OrdinalIgnoreCase))
            return value?.Equals("Transparent", StringComparison.OrdinalIgnoreCase) == true
                ? Brushes.Transparent
                : fallback;
        try
        {
            // Text that ColorConverter cannot read lands in the catch and returns the fallback.
            // Freezing the brush lets it be shared.
            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(value)!);
            brush.Freeze();
            return brush;
        }
        catch
        {
            return fallback;
        }
    }

    public static string ToHex(Brush? brush)
    {
        if (brush is SolidColorBrush solid)
        {
            var c = solid.Color;
            if (c.A == 0)
                return "Transparent";
            // Opaque colours drop the alpha digits: half-transparent red gives "#80FF0000" and
            // opaque red gives "#FF0000".
            return c.A == 255
                ? $"#{c.R:X2}{c.G:X2}{c.B:X2}"
                : $"#{c.A:X2}{c.R:X2}{c.G:X2}{c.B:X2}";
        }
        return "Transparent";
    }

    public static bool TryParseDouble(string? raw, out double value)
    {
        // Commas become dots, so "1,5" reads as 1.5 whatever the current culture.
        return double.TryParse(raw?.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
    }
}
