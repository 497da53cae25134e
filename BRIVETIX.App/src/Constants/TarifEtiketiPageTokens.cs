/*
 * Supplies the page-level toolbar sizes, colours, tooltips and icon paths for the label page, all
 * static. A private helper at the bottom parses brushes from hex and freezes them. A second helper
 * builds the print button's gradient once from two hex constants. Static readonly fields
 * initialise top to bottom the first time any of them is read; the helpers are methods, so calling
 * them before they are declared is fine.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Tarif etiketi / reçete etiketi sayfası tasarım sistemi token'ları.
/// </summary>
public static class TarifEtiketiPageTokens
{
    public const double ToolbarLeftGroupWidth = 654;
    public const double ToolbarActionGap = 12;
    public const double ToolbarRightGap = 16;

    public const double SerbestButtonWidth = 138;
    public const double TasarlaButtonWidth = 100;
    public const double EmanetButtonWidth = 123;
    public const double RecetelerButtonWidth = 112;

    /// <summary>
    /// Kept as strings and parsed by CreatePrintGradient, so editing them changes the shared
    /// gradient brush.
    /// </summary>
    public const string PrintGradientStart = "#2563EB";
    public const string PrintGradientEnd = "#1D4ED8";
    public const double PrintButtonShadowBlurRadius = 14.5;
    public const double PrintButtonShadowDepth = 4.5;
    public const double PrintButtonShadowOpacity = 0.29;

    public const double FormatButtonSize = 34;
    public const double HoverOpacity = 0.86;
    /// <summary>
    /// An int in milliseconds, so 160 means a 0.16-second hover animation.
    /// </summary>
    public const int HoverAnimationDurationMs = 160;

    public const string IconFosforluKalem = "/Assets/Icons/Labels/Toolbar/FosforluKalem.svg";
    public const string IconFosforluKalemWhite = "/Assets/Icons/Labels/Toolbar/FosforluKalemWhite.svg";
    public const string ToolTipBeyazZeminEtiket = "Beyaz Zeminli Etikete Dönüştür";
    public const string ToolTipSariZeminEtiket = "Sarı Zeminli Etikete Dönüştür";
    public static readonly Brush HighlighterBackgroundBrush = CreateBrush("#FEF9C3");
    public static readonly Brush HighlighterBorderBrush = CreateBrush("#FDE68A");
    public static readonly Brush HighlighterMutedBackgroundBrush = CreateBrush("#F2F2F2");
    public static readonly Brush HighlighterMutedBorderBrush = CreateBrush("#F2F2F2");

    public const string ToolTipYasliModunuAc = "Yaşlı Modunu Aç";
    public const string ToolTipYasliModunuKapat = "Yaşlı Modunu Kapat";
    public static readonly Brush ElderlyModeActiveBackgroundBrush = CreateBrush("#10B981");
    public static readonly Brush ElderlyModeActiveBorderBrush = CreateBrush("#10B981");
    public static readonly Brush ElderlyModeActiveForegroundBrush = CreateBrush("#FFFFFF");
    public static readonly Brush ClearButtonBorderBrush = CreateBrush("#FEE2E2");
    public static readonly Brush ClearButtonForegroundBrush = CreateBrush("#EF4444");
    /// <summary>
    /// Same hex as ClearButtonBorderBrush, held as a raw string, so changing one does not change
    /// the other.
    /// </summary>
    public const string ClearButtonBorder = "#FEE2E2";
    public const double ClearButtonHeight = 34;
    public const double ClearButtonWidth = 116.5;
    public static readonly Thickness ClearButtonPadding = new(17, 7, 17, 7);

    public const string IconSerbestEtiket = "/Assets/Icons/Labels/Toolbar/SerbestEtiket.svg";
    public const string IconEmanetVer = "/Assets/Icons/Labels/Toolbar/EmanetVer.svg";
    public const string IconReceteler = "/Assets/Icons/Labels/Toolbar/Receteler.svg";
    public const string IconYazdir = "/Assets/Icons/Labels/Toolbar/Yazdir.svg";

    public const string IconEtiketleriAltAlta = "/Assets/Icons/Labels/Toolbar/EtiketAyarlari.svg";
    public const string IconEtiketleriYanYana = "/Assets/Icons/Labels/Toolbar/EtiketleriYanYana.svg";
    public const string IconTemizle = "/Assets/Icons/Labels/Toolbar/Temizle.svg";

    public const string ToolTipEtiketleriAltAlta = "Etiketleri Alt Alta Göster";
    public const string ToolTipEtiketleriYanYana = "Etiketleri Yan Yana Göster";

    public static readonly Brush PageBackgroundBrush = CreateBrush("#FFFFFF");
    /// <summary>
    /// #AARRGGBB form: alpha 0xCC is 80% opacity, so what lies behind the toolbar shows through
    /// slightly.
    /// </summary>
    public static readonly Brush ToolbarBackgroundBrush = CreateBrush("#CCF8FAFC");
    public static readonly Thickness ToolbarPadding = new(24, 12, 16, 12);

    /// <summary>
    /// Alpha 0x99, 60% opacity, over the colour E2E8F0.
    /// </summary>
    public static readonly Brush OutlineButtonBorderBrush = CreateBrush("#99E2E8F0");
    public static readonly Brush OutlineButtonForegroundBrush = CreateBrush("#475569");
    public static readonly Thickness OutlineButtonPadding = new(17, 7, 17, 7);

    public static readonly Thickness PrintButtonPadding = new(32, 10, 32, 10);
    public static readonly Thickness PrintButtonMargin = new(0, 0, 69, 0);
    /// <summary>
    /// Calls the helper during static initialisation; the helper reads only const strings, so its
    /// position among the fields does not matter.
    /// </summary>
    public static readonly LinearGradientBrush PrintButtonGradientBrush = CreatePrintGradient();

    public static readonly Brush ToolbarDividerBrush = CreateBrush("#E5E7EB");
    public static readonly Thickness ToolbarDividerMargin = new(11, 0, 8, 0);

    public static readonly Brush FormatButtonBorderBrush = CreateBrush("#E2E8F0");
    public static readonly Brush FormatButtonForegroundBrush = CreateBrush("#475569");

    private static LinearGradientBrush CreatePrintGradient()
    {
        // The third argument is the gradient angle in degrees; this two-colour constructor puts
        // the start colour at offset 0 and the end colour at offset 1.
        var brush = new LinearGradientBrush(
            (Color)ColorConverter.ConvertFromString(PrintGradientStart),
            (Color)ColorConverter.ConvertFromString(PrintGradientEnd),
            139.895);
        // Frozen like the solid brushes, so the one shared instance cannot be changed and can be
        // read across threads.
        brush.Freeze();
        return brush;
    }

    /// <summary>
    /// A private copy of the same helper found in the other token classes, so the classes build
    /// separate brush instances even for the same hex.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        brush.Freeze();
        return brush;
    }
}
