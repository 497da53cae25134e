/*
 * Sizes, timing and frozen brushes for the two-option sender and receiver selector. Each numeric
 * constant is also wrapped in the CornerRadius or Thickness that WPF needs.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>Gönderici / Alıcı segmented control — Figma 126:4671 (236×32, padding 3.394).</summary>
public static class KargoSenderReceiverToggleTokens
{
    public const double Width = 236;
    public const double Height = 32;
    public const double TrackPadding = 3.394;
    public const double TrackCornerRadius = 8.146;
    public const double TrackBorderThickness = 0.679;

    /// <summary>
    /// The 236 width minus two 3.394 paddings leaves 229.212, or 114.606 per option. The selection
    /// is 113.927, which is that half less the 0.679 border thickness.
    /// </summary>
    public const double SelectionWidth = 113.927;
    public const double SelectionCornerRadius = 4.5;

    public const double IconTextGap = 5.431;
    public const double FontSize = 11;

    /// <summary>
    /// An int, unlike the double durations in the other token classes.
    /// </summary>
    public const int SelectionSlideDurationMs = 240;

    public const double GondericiIconWidth = 15.792;
    public const double GondericiIconHeight = 11.491;
    public const double AliciIconWidth = 13.158;
    public const double AliciIconHeight = 12.476;

    public const double SelectionShadowBlurRadius = 8.146;
    public const double SelectionShadowOpacity = 0.25;
    public const double SelectionShadowDepth = 1;

    public static readonly CornerRadius TrackCornerRadiusValue = new(TrackCornerRadius);
    public static readonly CornerRadius SelectionCornerRadiusValue = new(SelectionCornerRadius);
    public static readonly Thickness TrackPaddingThickness = new(TrackPadding);
    public static readonly Thickness TrackBorderThicknessValue = new(TrackBorderThickness);
    public static readonly Thickness IconTextGapMargin = new(IconTextGap, 0, 0, 0);

    /// <summary>
    /// Same RGB as #155FFE, without alpha; SelectionShadowOpacity sets how strongly it shows.
    /// </summary>
    public static readonly Color SelectionShadowColor = Color.FromRgb(0x15, 0x5F, 0xFE);

    /// <summary>
    /// Frozen, so the shared static brushes are read-only; a malformed hex string throws while the
    /// type initialises.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var c = (Color)ColorConverter.ConvertFromString(hex);
        var brush = new SolidColorBrush(c);
        brush.Freeze();
        return brush;
    }

    public static readonly Brush TrackBackgroundBrush = CreateBrush("#F9FBFC");
    public static readonly Brush TrackBorderBrush = CreateBrush("#E2E8F0");
    public static readonly Brush SelectionBackgroundBrush = CreateBrush("#0073FD");
    public static readonly Brush InactiveForegroundBrush = CreateBrush("#64748B");
    public static readonly Brush ActiveForegroundBrush = CreateBrush("#FFFFFF");
}
