/*
 * Sets the settings page frame: a white page background, 48 content padding with 24 at the bottom,
 * a 30 title and 16 subtitle, and a white form card with 14 rounding, 40 and 56 padding and a very
 * faint shadow. Brushes are created once, from the hex constants, when the class is first used.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Ayarlar sayfa başlığı + form kartı token'ları (Figma 329:4419).
/// </summary>
public static class SettingsPageTokens
{
    // Figma 329:4419 — tüm ekran tek beyaz zemin; φSidebar aynı renkte (HOME Contents #F8FAFC ayarlarda değil).

    /// <summary>Afet uygulama contents <c>bg-white</c> — Figma 329:4421.</summary>
    public const string PageBackground = "#FFFFFF";

    /// <summary>Sayfa gövdesi <c>px-12</c> (48px) — Figma 329:4427 (x=277).</summary>
    public static readonly Thickness ContentPadding = new(48, 48, 48, 24);

    /// <summary>
    /// The title and subtitle colours are the same as the label and description colours in
    /// SettingsFormFieldTokens, but they are separate literals, so a change in one place does not
    /// reach the other.
    /// </summary>
    public const double TitleFontSize = 30;
    public const string TitleForeground = "#191C1E";

    /// <summary>Figma 329:4433 — alt başlık <c>#434656</c> (16/24 Medium).</summary>
    public const double SubtitleFontSize = 16;

    public const string SubtitleForeground = "#434656";

    /// <summary>Figma 329:4433 — başlık y=24 → alt başlık y=80 (gap 16, line-height 30+24).</summary>
    public static readonly Thickness TitleSubtitleMargin = new(0, 4, 0, 0);

    /// <summary>Figma 329:4442 card. x=318 sayfa içeriğinde 41.</summary>
    public static readonly Thickness FormCardOuterMargin = new(0, 20, 4, 16);

    /// <summary>Figma 320:2774 — kart radius 14.</summary>
    public const double FormCardCornerRadius = 14;

    /// <summary>
    /// The form card rounds all four corners by 14.
    /// </summary>
    public static readonly CornerRadius FormCardCornerRadiusValue = new(FormCardCornerRadius);

    /// <summary>Figma 329:4442 — padding <c>40px</c> yan/top; alt 56px (form grid bottom&lt;→y=616).</summary>
    public static readonly Thickness FormCardPadding = new(40, 40, 40, 56);

    public const string FormCardBackground = "#FFFFFF";

    /// <summary>Figma 329:4442 — glass shadow hint (çok yumuşak).</summary>
    public const double FormCardShadowOpacity = 0.04;

    /// <summary>
    /// The card shadow uses a 20 blur and a depth of 1.
    /// </summary>
    public const double FormCardShadowBlurRadius = 20;
    public const double FormCardShadowDepth = 1;

    /// <summary>
    /// This colour is fully opaque; its 0.04 strength is stored separately in
    /// FormCardShadowOpacity.
    /// </summary>
    public static readonly Color FormCardShadowColor = Color.FromArgb(255, 0x0C, 0x1F, 0x41);

    public static readonly Brush PageBackgroundBrush = CreateBrush(PageBackground);
    public static readonly Brush TitleForegroundBrush = CreateBrush(TitleForeground);
    public static readonly Brush SubtitleForegroundBrush = CreateBrush(SubtitleForeground);
    public static readonly Brush FormCardBackgroundBrush = CreateBrush(FormCardBackground);

    /// <summary>
    /// The same hex-to-brush conversion as the other token classes; an unparseable value throws
    /// when the class initializes.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
        => new((Color)ColorConverter.ConvertFromString(hex));
}
