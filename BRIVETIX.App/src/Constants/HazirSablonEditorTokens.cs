/*
 * Holds the editor's fixed layout sizes and colour strings, grouped by area: top bar, templates
 * column, template cards, previews, canvas and badges. Colours are kept as hex strings for the
 * caller to convert. The exception is the four badge brushes, which are built once when the type
 * initialises.
 */
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>Hazır şablon editöründeki tasarım belgesindeki Figma token değerleri.</summary>
public static class HazirSablonEditorTokens
{
    public const double TopNavHeight = 80;
    public const double TopNavPaddingLeft = 35;
    public const double TopNavPaddingRight = 25;
    public const double TopNavPaddingY = 12;
    public const double TopNavButtonHeight = 40;
    public const double TopNavButtonRadius = 10;
    public const double TopNavButtonGap = 12;
    /// <summary>
    /// Eight-digit hex puts alpha first, so this background is partly transparent, while the
    /// six-digit colours are opaque.
    /// </summary>
    public const string TopNavBackground = "#CCF8FAFC";
    public const string TopNavButtonBorder = "#E5E7EB";
    public const string TopNavButtonText = "#374151";
    /// <summary>
    /// Delete uses one colour for both border and text. They are separate constants, so either can
    /// change on its own.
    /// </summary>
    public const string DeleteBorder = "#EF4444";
    public const string DeleteText = "#EF4444";
    public const string PrintBackground = "#155FFE";

    public const double TemplatesColumnWidth = 247;
    public const double TemplatesPadding = 16;
    public const string TemplatesBorder = "#E2E8F0";
    public const string TipLabelColor = "#737687";
    public const double TipLabelFontSize = 8.8;

    public const string CreateBorder = "#0048CE";
    public const double CreateHeight = 30.4;
    public const double CreateRadius = 6.4;
    public const double CreateFontSize = 10.4;
    public const double CardPadding = 9.6;
    public const double CardRadius = 6.4;
    public const string CardBorder = "#DFE3E8";
    public const double CardGap = 6.4;
    public const double CardTitleFontSize = 11.2;
    public const double CardMetaFontSize = 8;
    public const string CardMetaColor = "#7D7D7D";

    public const double PreviewHeight = 100;
    public const double PreviewRadius = 3.2;
    public const string PreviewYellow = "#FEFF00";
    public const string PreviewBand = "#191C1E";
    public const double PreviewBandHeight = 9.6;

    public const string CanvasBackground = "#F7F9FE";
    public const double FloatingToolbarHeight = 44;
    public const double FloatingToolbarRadius = 12;
    public const string FloatingToolbarBorder = "#C3C5D9";
    public const double SizePillRadius = 25;
    public const string SizePillBackground = "#FDFEFF";
    public const string SizePillBorder = "#DFE3E8";

    /// <summary>
    /// The preview frame is 384 by 213, so a label scaled into it keeps a width-to-height ratio of
    /// about 1.8.
    /// </summary>
    public const double LabelPreviewWidth = 384;
    public const double LabelPreviewHeight = 213;

    public const string SystemBadgeBackground = "#EEF2FF";
    public const string SystemBadgeForeground = "#3730A3";
    public const string UserBadgeBackground = "#ECFDF5";
    public const string UserBadgeForeground = "#047857";

    /// <summary>
    /// Each brush repeats the hex of the matching string constant above instead of reading it, so
    /// changing a badge colour means editing both lines. These brushes are not frozen.
    /// </summary>
    public static readonly Brush SystemBadgeBackgroundBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#EEF2FF"));
    public static readonly Brush SystemBadgeForegroundBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#3730A3"));
    public static readonly Brush UserBadgeBackgroundBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ECFDF5"));
    public static readonly Brush UserBadgeForegroundBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#047857"));
}
