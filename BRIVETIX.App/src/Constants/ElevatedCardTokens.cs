// BRIVETIX.Desktop/Constants/ElevatedCardTokens.cs
// Elevated tinted drop shadow tokens used across every page that wraps a
// section in a white elevated card. The slightly navy-tinted ShadowColor
// lets the card read as a real elevated plane instead of washing into the bg.
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Centralized shadow / card values for the elevated-card design system.
/// </summary>
public static class ElevatedCardTokens
{
    /// <summary>
    /// Card surface hex. Kept exposed for callers that need the raw
    /// string form; UI bindings should prefer the BackgroundBrush property below.
    /// </summary>
    public const string Background = "#FFFFFF";

    /// <summary>
    /// Shadow color -- a slightly navy-tinted hue.
    /// </summary>
    public static readonly Color ShadowColor = Color.FromArgb(255, 12, 31, 65);

    /// <summary>Shadow opacity.</summary>
    public const double ShadowOpacity = 0.06;

    /// <summary>Shadow blur radius. 40 gives a long diffuse falloff.</summary>
    public const double ShadowBlurRadius = 40d;

    /// <summary>Vertical offset (positive drops the shadow). 1 keeps the lift
    /// barely perceptible -- the screen reads "slightly raised" rather than
    /// "floating".</summary>
    public const double ShadowDepth = 1d;

    /// <summary>Default corner radius for big cards (KPI grid, charts).</summary>
    public const double DefaultCornerRadius = 16d;

    /// <summary>Corner radius for big cards -- KPI grid, charts, tables.</summary>
    public static readonly CornerRadius DefaultCornerRadiusValue =
        new(DefaultCornerRadius);

    /// <summary>Card padding -- 24 px matches the Tailwind p-6 convention.</summary>
    public static readonly Thickness DefaultPadding = new(24);

    /// <summary>Outer margin of a card. 0 keeps the parent's gap rule authoritative.</summary>
    public static readonly Thickness DefaultOuterMargin = new(0);

    /// <summary>Card surface brush.</summary>
    public static readonly Brush BackgroundBrush = CreateBrush(Background);

    /// <summary>
    /// Only BackgroundBrush calls this, with the Background string, so the raw hex and the brush
    /// always name the same colour. ShadowColor is instead built straight from ARGB numbers at full
    /// alpha 255, and its 0.06 strength is kept separately in ShadowOpacity.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        // ColorConverter.ConvertFromString returns object, so the result is cast to Color before
        // it is wrapped in a new SolidColorBrush. A malformed hex throws while the class
        // initializes and surfaces as a TypeInitializationException.
        return new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex)!);
    }
}
