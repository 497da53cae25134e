/*
 * Turns page-pixel coordinates and point sizes into a label design document at one of three fixed
 * physical sizes. Create picks the page spec through LabelLayoutMetrics, prepares an empty
 * document with that paper key and a white, margin-free canvas, and returns a builder. Each fluent
 * call scales its rectangle through the same metrics, appends one element and hands back the
 * builder, so calls can be chained. Build then returns the document that was filled in place.
 * Every element takes the next z-index, so later calls draw above earlier ones.
 */
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

/// <summary>
/// Etiket şablonu üretici. Koordinatlar sayfa pikseli cinsinden verilir ve
/// <see cref="LabelLayoutMetrics"/> ile tasarım birimine (mm başına 8 birim) ölçeklenir.
/// </summary>
public sealed class LabelLayoutBuilder
{
    private const string Black = "#000000";
    private const string White = "#FFFFFF";
    private const string Body = Black;
    private const string FontFamily = "Arial";

    private readonly LabelLayoutMetrics _m;
    private readonly LabelDesignDocument _doc;
    /// <summary>
    /// Shared stacking counter, starting at 1 and incremented once per added element, so insertion
    /// order decides which element is drawn on top.
    /// </summary>
    private int _z = 1;

    private LabelLayoutBuilder(LabelLayoutMetrics metrics, LabelDesignDocument doc)
    {
        _m = metrics;
        _doc = doc;
    }

    public static LabelLayoutBuilder Create(
        string etiketTuru,
        string name,
        LabelLayoutSize size,
        string description)
    {
        var metrics = LabelLayoutMetrics.For(size);
        // The document is created once here and every later call mutates this same instance, so
        // Build returns the accumulated result rather than a copy.
        var doc = LabelDesignJson.CreateEmpty(etiketTuru);
        doc.Name = name;
        doc.Description = description;
        doc.Version = 2;
        doc.PaperSize = metrics.Spec.PaperSizeKey;
        // The canvas gets its size from the spec's paper key, with margins zeroed so page-pixel
        // coordinates map straight onto the design area.
        metrics.ApplyCanvas(doc.Canvas);
        return new LabelLayoutBuilder(metrics, doc);
    }

    public LabelDesignDocument Build() => _doc;

    public LabelLayoutBuilder Text(
        string name,
        string text,
        double dx,
        double dy,
        double dw,
        double dh,
        double fontPt,
        bool bold = false,
        string align = "Left",
        string? fg = null,
        string? bg = null,
        double angle = 0,
        string? bindingKey = null,
        LabelDesignElementType type = LabelDesignElementType.Text)
    {
        // A non-blank bindingKey always forces the FirmaBilgi type and overrides the type
        // argument; with no key, BindingKey is stored as an empty string rather than null. Width
        // and height are clamped to at least 1, so zero or negative sizes still give a visible
        // element.
        _doc.Elements.Add(new LabelDesignElement
        {
            Type = string.IsNullOrWhiteSpace(bindingKey)
                ? type
                : LabelDesignElementType.FirmaBilgi,
            Name = name,
            BindingKey = bindingKey ?? string.Empty,
            X = _m.X(dx),
            Y = _m.Y(dy),
            Width = Math.Max(1, _m.W(dw)),
            Height = Math.Max(1, _m.H(dh)),
            ZIndex = _z++,
            Text = text,
            FontFamily = FontFamily,
            FontSize = _m.Font(fontPt),
            IsBold = bold,
            Foreground = fg ?? Black,
            Background = bg ?? "Transparent",
            TextAlignment = align,
            RotationDegrees = angle
        });
        return this;
    }

    /// <summary>
    /// Name falls back from the explicit name to the label of the matching binding field and
    /// finally to the raw key, so an unknown key still yields a named element.
    /// </summary>
    public LabelLayoutBuilder Bound(
        string bindingKey,
        string preview,
        double dx,
        double dy,
        double dw,
        double dh,
        double fontPt,
        bool bold = false,
        string align = "Left",
        string? fg = null,
        string? bg = null,
        double angle = 0,
        string? name = null) =>
        Text(
            name ?? LabelDesignBindingAlanlari.Find(bindingKey)?.Label ?? bindingKey,
            preview,
            dx,
            dy,
            dw,
            dh,
            fontPt,
            bold,
            align,
            fg,
            bg,
            angle,
            bindingKey,
            LabelDesignElementType.FirmaBilgi);

    /// <summary>
    /// Colours, bold weight and centring are fixed here (white on black), so only position, size,
    /// font, rotation and preview text can vary between templates.
    /// </summary>
    public LabelLayoutBuilder PharmacyHeader(
        double dx,
        double dy,
        double dw,
        double dh,
        double fontPt = 8,
        double angle = 0,
        string preview = "Örnek Eczane")
    {
        _doc.Elements.Add(new LabelDesignElement
        {
            Type = LabelDesignElementType.PharmacyHeader,
            Name = "Eczane başlığı",
            BindingKey = "EczaneBaslik",
            X = _m.X(dx),
            Y = _m.Y(dy),
            Width = Math.Max(1, _m.W(dw)),
            Height = Math.Max(1, _m.H(dh)),
            ZIndex = _z++,
            Text = preview,
            FontFamily = FontFamily,
            FontSize = _m.Font(fontPt),
            IsBold = true,
            Foreground = White,
            Background = Black,
            TextAlignment = "Center",
            RotationDegrees = angle
        });
        return this;
    }

    /// <summary>
    /// A usage bar is a bound field on "KullanimSatirlari" drawn in the same white-on-black centred
    /// style as the pharmacy header.
    /// </summary>
    public LabelLayoutBuilder UsageBar(
        double dx,
        double dy,
        double dw,
        double dh,
        double fontPt = 7,
        string preview = "Günde 1 Kez 1 Tablet Aç Karnına") =>
        Bound("KullanimSatirlari", preview, dx, dy, dw, dh, fontPt,
            bold: true,
            align: "Center",
            fg: White,
            bg: Black,
            name: "Kullanım");

    /// <summary>
    /// Thickness is given in page pixels and scaled with ScaleY, so the default of 2 becomes about
    /// 4.25 design units on a 5 × 3 label; it is clamped to at least 1.
    /// </summary>
    public LabelLayoutBuilder LineH(double dx, double dy, double dw, double thicknessDx = 2)
    {
        _doc.Elements.Add(new LabelDesignElement
        {
            Type = LabelDesignElementType.Line,
            Name = "Yatay çizgi",
            X = _m.X(dx),
            Y = _m.Y(dy),
            Width = Math.Max(1, _m.W(dw)),
            Height = Math.Max(1, _m.H(thicknessDx)),
            ZIndex = _z++,
            LineOrientation = "Horizontal",
            BorderThickness = 1.0,
            Foreground = Black,
            Background = Black
        });
        return this;
    }

    public LabelLayoutBuilder Image(
        string name,
        double dx,
        double dy,
        double dw,
        double dh,
        string imageSource)
    {
        // Images get a white fill and a one-unit black border, so an empty image slot is still
        // outlined.
        _doc.Elements.Add(new LabelDesignElement
        {
            Type = LabelDesignElementType.Image,
            Name = name,
            X = _m.X(dx),
            Y = _m.Y(dy),
            Width = Math.Max(1, _m.W(dw)),
            Height = Math.Max(1, _m.H(dh)),
            ZIndex = _z++,
            ImageSource = imageSource,
            Background = White,
            BorderBrush = Black,
            BorderThickness = 1
        });
        return this;
    }
}

/// <summary>Hazır etiket şablonlarının fiziksel ölçüleri.</summary>
public enum LabelLayoutSize
{
    /// <summary>5 × 3 cm (188.98 × 113.39 logical px)</summary>
    Size53,
    /// <summary>5 × 4 cm (188.98 × 151.18 logical px)</summary>
    Size54,
    /// <summary>6 × 4 cm (226.77 × 151.18 logical px)</summary>
    Size64
}

/// <summary>
/// PageWidthPx and PageHeightPx are the page sizes that template coordinates are written against;
/// WidthMm and HeightMm set the design size at 8 units per mm.
/// </summary>
public readonly record struct LabelPageSpec(
    LabelLayoutSize Size,
    double PageWidthPx,
    double PageHeightPx,
    string PaperSizeKey,
    double WidthMm,
    double HeightMm,
    string DisplayLabel);

/// <summary>
/// Sayfa pikseli cinsinden koordinatları mm başına 8 birimlik tasarım ölçeğine dönüştürür.
/// </summary>
public sealed class LabelLayoutMetrics
{
    public const double PointsToDip = 96.0 / 72.0;

    public LabelPageSpec Spec { get; }
    public double ScaleX { get; }
    public double ScaleY { get; }
    public double ScaleFont { get; }

    public LabelLayoutMetrics(LabelLayoutSize size)
    {
        // First throws if the size has no entry in All, for example an enum value cast from an
        // integer outside the three listed sizes.
        Spec = All.First(x => x.Size == size);
        // 50×30 mm → 400×240 design (8 design px/mm)
        double designWidth = Spec.WidthMm * 8;
        double designHeight = Spec.HeightMm * 8;
        ScaleX = designWidth / Spec.PageWidthPx;
        ScaleY = designHeight / Spec.PageHeightPx;
        // Fonts use the mean of both axis scales. For 5 × 3: ScaleX = 400/188 ≈ 2.1277 and ScaleY
        // = 240/113 ≈ 2.1239, so ScaleFont ≈ 2.1258.
        ScaleFont = (ScaleX + ScaleY) / 2;
    }

    public static LabelLayoutMetrics For(LabelLayoutSize size) => new(size);

    public static LabelLayoutSize? TryParsePaperKey(string? paperSizeKey)
    {
        if (string.IsNullOrWhiteSpace(paperSizeKey)) return null;
        // The match ignores case. With no match, FirstOrDefault returns a default struct whose
        // PaperSizeKey is null, and the next line turns that into a null size.
        var spec = All.FirstOrDefault(x => string.Equals(
            x.PaperSizeKey,
            paperSizeKey,
            StringComparison.OrdinalIgnoreCase));
        return string.IsNullOrEmpty(spec.PaperSizeKey) ? null : spec.Size;
    }

    /// <summary>
    /// An unknown, blank or null key falls back to the 5 × 3 size instead of failing.
    /// </summary>
    public static LabelLayoutSize ResolveFromPaperKey(string? paperSizeKey) =>
        TryParsePaperKey(paperSizeKey) ?? LabelLayoutSize.Size53;

    /// <summary>
    /// Results are rounded to two decimals. For 5 × 3, X(10) = 10 × 2.1277 = 21.2766, stored as
    /// 21.28.
    /// </summary>
    public double X(double dx) => Math.Round(dx * ScaleX, 2);
    public double Y(double dy) => Math.Round(dy * ScaleY, 2);
    public double W(double dw) => Math.Round(dw * ScaleX, 2);
    public double H(double dh) => Math.Round(dh * ScaleY, 2);
    /// <summary>
    /// Points are first converted to 96-DPI units, then scaled. An 8 pt font on 5 × 3 gives 8 ×
    /// 1.3333 × 2.1258 ≈ 22.67.
    /// </summary>
    public double Font(double pointSize) => Math.Round(pointSize * PointsToDip * ScaleFont, 2);

    public void ApplyCanvas(LabelDesignCanvasSettings canvas)
    {
        // The margins and background are assigned after the paper-size call, so these values are
        // what the canvas keeps.
        LabelDesignPaperSizes.ApplyToCanvas(canvas, Spec.PaperSizeKey);
        canvas.MarginTop = 0;
        canvas.MarginRight = 0;
        canvas.MarginBottom = 0;
        canvas.MarginLeft = 0;
        canvas.Background = "#FFFFFF";
    }

    /// <summary>
    /// The page pixel sizes are whole numbers below the exact 96-DPI values in the comments. Scales
    /// divide by these whole numbers, so a full 188-pixel width still maps to all 400 design units.
    /// </summary>
    public static IReadOnlyList<LabelPageSpec> All { get; } =
    [
        // 5 × 3 cm → 188.98 × 113.39 logical px @ 96 DPI  (50 mm × 30 mm)
        new(
            LabelLayoutSize.Size53,
            188,
            113,
            "50x30",
            50,
            30,
            "5 x 3 cm"),

        // 5 × 4 cm → 188.98 × 151.18 logical px  (50 mm × 40 mm)
        new(
            LabelLayoutSize.Size54,
            188,
            150,
            "50x40",
            50,
            40,
            "5 x 4 cm"),

        // 6 × 4 cm → 226.77 × 151.18 logical px  (60 mm × 40 mm)
        new(
            LabelLayoutSize.Size64,
            226,
            150,
            "60x40",
            60,
            40,
            "6 x 4 cm")
    ];
}
