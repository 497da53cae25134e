/*
 * Provides the palette, sizes and gradient brushes for the update-download dialog. Each colour is
 * kept both as a hex constant and as a solid brush built from it. The progress fill and the round
 * probe marker are gradient brushes composed from the same accent constants. Static fields are
 * initialised in text order, so a field that reads another brush field must stay below it. None of
 * the brushes are frozen.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>BRIVETIX marka renkleri — Günecelleme İndirme İletişimi (Figma ile uyum).</summary>
public static class UpdateDownloadDialogTokens
{
    // Layout — Figma card 520 geniş, 16px köşe
    public const double CardWidth = 520;
    /// <summary>
    /// Layout numbers stay plain doubles so they can feed widths and heights directly; the
    /// CornerRadius fields below are derived from them.
    /// </summary>
    public const double CardMinHeight = 320;
    public const double CardCornerRadius = 16;
    public const double ProgressBarHeight = 18;
    public const double ProbeSize = 22;
    public const double TrackCornerRadius = 10;

    // Brand → BRIVETIX Design Library (Colors 02 Primary/Secondary)
    public const string CardBackground = "#FFFFFF";
    public const string CardBorder = "#E2E8F0";
    public const string AccentPrimary = "#0048CE";
    public const string AccentSecondary = "#155FFE";
    public const string AccentSoft = "#60A5FA";
    public const string SoftBlueFill = "#EEF4FF";
    public const string TitleForeground = "#0F172A";
    public const string SubtitleForeground = "#64748B";
    public const string MetaForeground = "#0048CE";
    public const string TrackBackground = "#F1F5F9";
    public const string TrackBorder = "#E2E8F0";
    public const string ChipBackground = "#EEF4FF";
    public const string ChipBorder = "#BFDBFE";
    public const string BadgeForeground = "#0048CE";
    public const string StageIdle = "#CBD5E1";
    public const string StageActive = "#0048CE";
    public const string ShadowColor = "#0F172A";

    /// <summary>
    /// Built from CardCornerRadius, so changing that constant updates both the numeric value and
    /// the CornerRadius value.
    /// </summary>
    public static readonly CornerRadius CardCornerRadiusValue = new(CardCornerRadius);
    public static readonly Thickness CardPadding = new(32, 28, 32, 28);
    public static readonly CornerRadius TrackCornerRadiusValue = new(TrackCornerRadius);
    public static readonly Brush CardBackgroundBrush = CreateBrush(CardBackground);
    public static readonly Brush CardBorderBrush = CreateBrush(CardBorder);
    public static readonly Brush AccentPrimaryBrush = CreateBrush(AccentPrimary);
    public static readonly Brush AccentSecondaryBrush = CreateBrush(AccentSecondary);
    public static readonly Brush SoftBlueFillBrush = CreateBrush(SoftBlueFill);
    public static readonly Brush TitleForegroundBrush = CreateBrush(TitleForeground);
    public static readonly Brush SubtitleForegroundBrush = CreateBrush(SubtitleForeground);
    public static readonly Brush MetaForegroundBrush = CreateBrush(MetaForeground);
    public static readonly Brush TrackBackgroundBrush = CreateBrush(TrackBackground);
    public static readonly Brush TrackBorderBrush = CreateBrush(TrackBorder);
    public static readonly Brush ChipBackgroundBrush = CreateBrush(ChipBackground);
    public static readonly Brush ChipBorderBrush = CreateBrush(ChipBorder);
    public static readonly Brush BadgeForegroundBrush = CreateBrush(BadgeForeground);
    public static readonly Brush StageIdleBrush = CreateBrush(StageIdle);
    public static readonly Brush StageActiveBrush = CreateBrush(StageActive);

    /// <summary>
    /// Refers to the same brush instance as AccentPrimaryBrush, not a cyan colour, and is only
    /// non-null because it sits below that field.
    /// </summary>
    public static readonly Brush AccentCyanBrush = AccentPrimaryBrush;
    public static readonly LinearGradientBrush FillBrush = CreateHorizontalBrush(AccentPrimary, AccentSecondary, AccentSoft);
    public static readonly RadialGradientBrush ProbeCoreBrush = CreateProbeBrush();

    private static SolidColorBrush CreateBrush(string hex) =>
        new((Color)ColorConverter.ConvertFromString(hex));

    /// <summary>
    /// Relative points (0, 0.5) to (1, 0.5) run the gradient across the element's full width. On a
    /// 200 px bar the middle stop falls at 0.55 × 200 = 110 px.
    /// </summary>
    private static LinearGradientBrush CreateHorizontalBrush(string a, string b, string c)
    {
        var brush = new LinearGradientBrush
        {
            StartPoint = new Point(0, 0.5),
            EndPoint = new Point(1, 0.5)
        };
        brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(a), 0));
        brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(b), 0.55));
        brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(c), 1));
        return brush;
    }

    /// <summary>
    /// The origin is shifted up and to the left of the centre, so the white highlight sits
    /// off-centre on the probe. Radii of 0.6 reach beyond the box edge at 0.5, so the outer stops
    /// show mainly toward the corners.
    /// </summary>
    private static RadialGradientBrush CreateProbeBrush()
    {
        var brush = new RadialGradientBrush
        {
            GradientOrigin = new Point(0.32, 0.3),
            Center = new Point(0.5, 0.5),
            RadiusX = 0.6,
            RadiusY = 0.6
        };
        brush.GradientStops.Add(new GradientStop(Colors.White, 0));
        brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(AccentSecondary), 0.35));
        brush.GradientStops.Add(new GradientStop((Color)ColorConverter.ConvertFromString(AccentPrimary), 0.85));
        // Uses AccentPrimary's RGB with zero alpha, so only the opacity changes across the last
        // band rather than the hue.
        brush.GradientStops.Add(new GradientStop(Color.FromArgb(0, 0x00, 0x48, 0xCE), 1));
        return brush;
    }
}
