/*
 * Holds the colours, brushes, padding, font sizes, timings and shadow values for the custom
 * tooltip. Every colour is built from bytes with Color.FromRgb, which always sets alpha to 255.
 * That makes each colour fully opaque, so the shadow's transparency is kept apart in
 * ShadowOpacity.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

public static class BrivetixAdvancedToolTipTokens
{
    public static readonly Color BackgroundColor = Color.FromRgb(0xFF, 0xFF, 0xFF);
    public static readonly Color BorderColor = Color.FromRgb(0xE2, 0xE8, 0xF0);
    public static readonly Color TitleColor = Color.FromRgb(0x0F, 0x17, 0x2A);
    public static readonly Color BodyColor = Color.FromRgb(0x64, 0x74, 0x8B);
    public static readonly Color MetaColor = Color.FromRgb(0x25, 0x63, 0xEB);
    public static readonly Color BadgeBackgroundColor = Color.FromRgb(0xEE, 0xF2, 0xFF);
    public static readonly Color BadgeForegroundColor = Color.FromRgb(0x37, 0x30, 0xA3);
    public static readonly Color ShadowColor = Color.FromRgb(0x0C, 0x1F, 0x41);

    /// <summary>
    /// Each brush wraps a Color field declared above it. Initialisers run in textual order, so the
    /// colours must stay first, or the brushes would take the transparent default Color.
    /// </summary>
    public static readonly Brush BackgroundBrush = new SolidColorBrush(BackgroundColor);
    public static readonly Brush BorderBrush = new SolidColorBrush(BorderColor);
    public static readonly Brush TitleBrush = new SolidColorBrush(TitleColor);
    public static readonly Brush BodyBrush = new SolidColorBrush(BodyColor);
    public static readonly Brush MetaBrush = new SolidColorBrush(MetaColor);
    public static readonly Brush BadgeBackgroundBrush = new SolidColorBrush(BadgeBackgroundColor);
    public static readonly Brush BadgeForegroundBrush = new SolidColorBrush(BadgeForegroundColor);

    public static readonly Thickness ContentPadding = new(12, 10, 12, 10);
    public static readonly Thickness BadgePadding = new(8, 2, 8, 2);

    public const double CornerRadius = 10;
    public const double MaxContentWidth = 240;
    public const double IconSize = 14;
    public const double TitleFontSize = 13;
    public const double BodyFontSize = 12;
    public const double MetaFontSize = 11;
    /// <summary>
    /// Whole milliseconds: 350 ms before the first show, 20000 ms (20 s) on screen, and 80 ms
    /// between one tooltip and the next.
    /// </summary>
    public const int InitialShowDelayMs = 350;
    public const int ShowDurationMs = 20000;
    public const int BetweenShowDelayMs = 80;
    public const double ShadowOpacity = 0.12;
    public const double ShadowBlurRadius = 16;
    public const double ShadowDepth = 2;
}
