/*
 * Maps paper size keys to display names and millimetre sizes, resolves a key to its entry and
 * applies it to a canvas, converting to pixels at a fixed 8 px per mm.
 */
namespace BRIVETIX.App.Models.LabelDesign;

/// <summary>
/// Etiket boyutlari; arayuz cm, tuval px degerleri esleme tablosu.
/// </summary>
public static class LabelDesignPaperSizes
{
    public const double PixelsPerMm = 8d;
    public const string Size40x20 = "40x20";
    public const string Size50x30 = "50x30";
    public const string Size50x40 = "50x40";
    public const string Size60x40 = "60x40";

    /// <summary>
    /// Order matters: the first entry is the fallback that Resolve returns for unknown keys.
    /// </summary>
    public static IReadOnlyList<(string Key, string DisplayName, double WidthMm, double HeightMm)> All { get; } =
    [
        (Size50x30, "50x30 mm (5×3)", 50, 30),
        (Size50x40, "50x40 mm (5×4)", 50, 40),
        (Size60x40, "60x40 mm (6×4)", 60, 40),
        (Size40x20, "40x20 mm", 40, 20),
    ];

    /// <summary>
    /// The printer list offers only three of the four sizes; 40x20 is left out.
    /// </summary>
    public static IReadOnlyList<(string Key, string DisplayName)> PrinterOptions { get; } =
    [
        (Size50x30, "5 x 3 cm (50x30)"),
        (Size50x40, "5 x 4 cm (50x40)"),
        (Size60x40, "6 x 4 cm (60x40)"),
    ];

    public static (string Key, string DisplayName, double WidthMm, double HeightMm) Resolve(string key)
    {
        // The match ignores case, so "60X40" finds the 60x40 entry. No match yields a default
        // tuple whose Key is null, which sends control to the fallback, as does a null key.
        var found = All.FirstOrDefault(x => string.Equals(x.Key, key, StringComparison.OrdinalIgnoreCase));
        if (!string.IsNullOrEmpty(found.Key))
        {
            return found;
        }

        return All[0];
    }

    public static void ApplyToCanvas(LabelDesignCanvasSettings canvas, string paperSizeKey)
    {
        // Millimetres must be set before SyncPixelsFromMm, which reads them; for example, 60x40
        // gives a 480 x 320 px canvas.
        var (_, _, mm, height) = Resolve(paperSizeKey);
        canvas.WidthMm = mm;
        canvas.HeightMm = height;
        canvas.SyncPixelsFromMm();
    }

    /// <summary>
    /// Prints up to two decimals in the current culture; for example, 52.5 and 30 give "52.5 x 30
    /// mm".
    /// </summary>
    public static string FormatSizeLabel(LabelDesignCanvasSettings canvas) =>
        $"{canvas.WidthMm:0.##} x {canvas.HeightMm:0.##} mm";

    public static string FormatDocumentSize(LabelDesignDocument document)
    {
        ArgumentNullException.ThrowIfNull(document);
        if (!string.IsNullOrWhiteSpace(document.PaperSize))
        {
            var (key, display, _, _) = Resolve(document.PaperSize);
            if (string.Equals(key, document.PaperSize, StringComparison.OrdinalIgnoreCase))
            {
                return display;
            }
        }

        if (document.Canvas.WidthMm > 0 && document.Canvas.HeightMm > 0)
        {
            return FormatSizeLabel(document.Canvas);
        }

        return Resolve(Size50x30).DisplayName;
    }
}
