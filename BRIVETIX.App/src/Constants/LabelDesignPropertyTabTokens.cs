/*
 * Colours and sizes for the property panel's tab bar. Active and inactive tabs differ in
 * background and text colour, and the active tab adds a 1.5 underline.
 */
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>Özellikler paneli sekme çubuğu — Figma 215:1891.</summary>
public static class LabelDesignPropertyTabTokens
{
    public const double IconSize = 12;
    public const double LabelFontSize = 8;
    public const double LabelLetterSpacing = 0.36;
    public const double ContentGap = 3;
    public const double PaddingTop = 9;
    public const double PaddingBottom = 10;
    public const double ActiveUnderline = 1.5;
    public const double DividerWidth = 0.5;

    /// <summary>
    /// Static fields initialise in textual order, so these colours must stay above the brushes. A
    /// brush moved above its colour would read the default, fully transparent Color.
    /// </summary>
    public static readonly Color TrackColor = Color.FromRgb(0xC3, 0xC5, 0xD9);
    public static readonly Color ActiveBackgroundColor = Color.FromRgb(0xF8, 0xFA, 0xFC);
    public static readonly Color InactiveBackgroundColor = Color.FromRgb(0xFF, 0xFF, 0xFF);
    public static readonly Color ActiveUnderlineColor = Color.FromRgb(0x25, 0x63, 0xEB);
    public static readonly Color ActiveTextColor = Color.FromRgb(0x0F, 0x17, 0x2A);
    public static readonly Color InactiveTextColor = Color.FromRgb(0x64, 0x74, 0x8B);
    /// <summary>
    /// The track colour at alpha 0x80, about half opacity.
    /// </summary>
    public static readonly Color TrackBorderColor = Color.FromArgb(0x80, 0xC3, 0xC5, 0xD9);

    /// <summary>
    /// Unfrozen brushes, each wrapping one of the colours above.
    /// </summary>
    public static readonly Brush TrackBrush = new SolidColorBrush(TrackColor);
    public static readonly Brush ActiveBackgroundBrush = new SolidColorBrush(ActiveBackgroundColor);
    public static readonly Brush InactiveBackgroundBrush = new SolidColorBrush(InactiveBackgroundColor);
    public static readonly Brush ActiveUnderlineBrush = new SolidColorBrush(ActiveUnderlineColor);
    public static readonly Brush ActiveTextBrush = new SolidColorBrush(ActiveTextColor);
    public static readonly Brush InactiveTextBrush = new SolidColorBrush(InactiveTextColor);
    public static readonly Brush TrackBorderBrush = new SolidColorBrush(TrackBorderColor);
}
