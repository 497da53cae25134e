/*
 * Holds the sizes, colors and brushes of the save dialog on the compounded label screen. Each
 * color is declared once as a hex string, and every brush reads that constant, so changing the
 * string also changes its brush. Brushes are frozen when they are created, unlike the other token
 * classes here.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Majistral Etiket Kaydet dialog tokens — Figma parity (FILL WEB).
/// Source: "Etiket Tasarım - Majistral" (4356:25530).
/// </summary>
public static class MajistralKaydetDialogTokens
{
    #region Layout / Surface

    public const double CardWidth = 420;
    public const double CardCornerRadius = 16;
    public const double LeftAccentWidth = 4;
    /// <summary>
    /// Same hex as PrimaryButtonBackground, but the two are separate constants and can be changed
    /// independently.
    /// </summary>
    public const string LeftAccent = "#0048CE";

    #endregion

    #region Typography

    public const double TitleFontSize = 18;
    public const double DescriptionFontSize = 14;
    /// <summary>
    /// 19.25 equals DescriptionFontSize 14 × 1.375.
    /// </summary>
    public const double DescriptionLineHeight = 19.25;
    public const double LabelFontSize = 13;
    public const double HelperFontSize = 11;
    public const double ButtonFontSize = 13;
    public const double FooterFontSize = 11;

    public const string TitleForeground = "#181C20";
    public const string DescriptionForeground = "#434656";
    public const string HelperForeground = "#737687";
    public const string FooterForeground = "#434656";

    #endregion

    #region Controls

    public const string HeaderBorder = "#DFE3E8";
    public const string FieldBackground = "#F1F4F9";
    public const string FieldBorder = "#C3C5D9";
    public const string FooterBackground = "#F1F4F9";
    public const string PrimaryButtonBackground = "#0048CE";
    public const double FieldCornerRadius = 8;
    public const double ButtonCornerRadius = 8;
    public const double ButtonHeight = 40;

    #endregion

    #region Shadow (blur 64, opacity 0.45)

    public const double ShadowBlurRadius = 64;
    /// <summary>
    /// ShadowColor is opaque black, so all of the shadow's transparency comes from this 0.45.
    /// </summary>
    public const double ShadowOpacity = 0.45;
    public static readonly Color ShadowColor = Colors.Black;

    #endregion

    #region Spacing

    public static readonly Thickness HeaderPadding = new(24, 20, 24, 21);
    public static readonly Thickness ContentPadding = new(24);
    public static readonly Thickness FooterPadding = new(24, 17, 24, 16);

    /// <summary>
    /// A single-value CornerRadius rounds all four corners equally: 16 for the card, and 8 for
    /// fields and buttons.
    /// </summary>
    public static readonly CornerRadius CardCornerRadiusValue = new(CardCornerRadius);
    public static readonly CornerRadius FieldCornerRadiusValue = new(FieldCornerRadius);
    public static readonly CornerRadius ButtonCornerRadiusValue = new(ButtonCornerRadius);

    #endregion

    #region Brush

    public static readonly Brush LeftAccentBrush = CreateBrush(LeftAccent);
    public static readonly Brush TitleForegroundBrush = CreateBrush(TitleForeground);
    public static readonly Brush DescriptionForegroundBrush = CreateBrush(DescriptionForeground);
    public static readonly Brush HelperForegroundBrush = CreateBrush(HelperForeground);
    public static readonly Brush FooterForegroundBrush = CreateBrush(FooterForeground);
    public static readonly Brush HeaderBorderBrush = CreateBrush(HeaderBorder);
    public static readonly Brush FieldBackgroundBrush = CreateBrush(FieldBackground);
    public static readonly Brush FieldBorderBrush = CreateBrush(FieldBorder);
    public static readonly Brush FooterBackgroundBrush = CreateBrush(FooterBackground);
    public static readonly Brush PrimaryButtonBackgroundBrush = CreateBrush(PrimaryButtonBackground);

    private static SolidColorBrush CreateBrush(string hex)
    {
        // A malformed hex throws here, during static initialization, and surfaces as
        // TypeInitializationException when the class is first used.
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        // Freezing makes the brush read-only: setting any of its properties afterwards throws
        // InvalidOperationException. A frozen brush can also be read from any thread.
        brush.Freeze();
        return brush;
    }

    #endregion
}
