/*
 * Holds the design values for the large modal dialog. The shell has a left accent border and a
 * shadow and sits over a dim overlay. The header has a title, a subtitle and a round close button,
 * and the footer has a status badge plus cancel, secondary and primary buttons. The class also
 * holds SVG icon paths for the dialog's actions. Hex strings and sizes are consts, and the
 * Thickness, CornerRadius, Color and brush fields are built from them once, in textual order, when
 * the class is first used. The brushes are unfrozen single instances shared by every dialog that
 * uses them.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

public static class BrivetixAppModalTokens
{
    public const double ShellWidth = 1200;
    public const double ShellMaxHeight = 720;
    public const double ShellCornerRadius = 16;
    public const string ShellAccentBorder = "#0058BC";
    public const double ShellAccentBorderThickness = 4;
    public const string ShellBackground = "#FFFFFF";
    public const double ShellShadowBlurRadius = 64;
    public const double ShellShadowDepth = 0;
    public const double ShellShadowOpacity = 0.45;
    /// <summary>
    /// Alpha 0x73 is 115 of 255, which makes the overlay about 45% opaque.
    /// </summary>
    public const string OverlayBackground = "#73111827";

    public const string HeaderBorderBottom = "#E0E3E5";
    public const double TitleFontSize = 24;
    public const double TitleLineHeight = 32;
    public const string TitleForeground = "#191C1E";
    public const double SubtitleFontSize = 14;
    public const double SubtitleLineHeight = 20;
    public const string SubtitleForeground = "#414755";

    public const double CloseButtonSize = 40;
    /// <summary>
    /// This is half of CloseButtonSize (40 / 2 = 20), so a 40 by 40 button with this radius is
    /// drawn as a circle. Change the two values together.
    /// </summary>
    public const double CloseButtonCornerRadius = 20;
    public const string CloseButtonBackground = "#F2F4F6";
    public const string CloseIconPath = "/Assets/Icons/Modals/ModalClose.svg";
    public const string DrugSearchIconPath = "/Assets/Icons/Modals/ModalDrugSearch.svg";
    public const string BarcodeIconPath = "/Assets/Icons/Modals/ModalBarcode.svg";
    public const string RowAddIconPath = "/Assets/Icons/Modals/ModalRowAdd.svg";
    public const string RowDeleteIconPath = "/Assets/Icons/Modals/ModalRowDelete.svg";

    public const string FooterBackground = "#F9FBFC";
    public const string FooterBorderTop = "#F9FBFC";

    public const string StatusBadgeBackground = "#E6E8EA";
    public const double StatusBadgeCornerRadius = 6;
    public const string StatusDotColor = "#0058BC";
    public const double StatusDotSize = 8;

    public const string CancelForeground = "#0058BC";
    public const string SecondaryButtonBackground = "#E0E3E5";
    /// <summary>
    /// ARGB form with alpha 0x33, which is about 20% opaque.
    /// </summary>
    public const string SecondaryButtonBorder = "#33C1C6D7";
    public const string SecondaryButtonForeground = "#191C1E";
    public const string PrimaryGradientStart = "#0058BC";
    public const string PrimaryGradientEnd = "#0070EB";
    public const double PrimaryShadowBlurRadius = 7;
    public const double PrimaryShadowDepth = 4;
    public const double PrimaryShadowOpacity = 0.25;
    public const double FooterButtonCornerRadius = 8;
    public const double FooterButtonGap = 12;

    private static SolidColorBrush CreateBrush(string hex) => new((Color)ColorConverter.ConvertFromString(hex));

    public static readonly CornerRadius ShellCornerRadiusValue = new(ShellCornerRadius);
    /// <summary>
    /// Only the left side gets the thickness of 4, so the border forms a single stripe while top,
    /// right and bottom stay at 0.
    /// </summary>
    public static readonly Thickness ShellAccentBorderThicknessValue = new(ShellAccentBorderThickness, 0, 0, 0);
    /// <summary>
    /// Opaque black, with the shadow's transparency held separately in ShellShadowOpacity (0.45).
    /// </summary>
    public static readonly Color ShellShadowColor = Colors.Black;
    public static readonly Brush OverlayBackgroundBrush = CreateBrush(OverlayBackground);

    /// <summary>
    /// Thickness order is left, top, right, bottom: 32 at each side, 24 above and 25 below.
    /// </summary>
    public static readonly Thickness HeaderPadding = new(32, 24, 32, 25);
    public static readonly CornerRadius CloseButtonCornerRadiusValue = new(CloseButtonCornerRadius);

    public static readonly Thickness FooterPadding = new(32, 21, 32, 20);
    public static readonly CornerRadius StatusBadgeCornerRadiusValue = new(StatusBadgeCornerRadius);
    public static readonly Thickness StatusBadgePadding = new(12, 6, 12, 6);
    public static readonly Thickness CancelButtonPadding = new(24, 10, 24, 10);
    public static readonly Thickness SecondaryButtonPadding = new(25, 11, 25, 11);
    public static readonly Thickness PrimaryButtonPadding = new(32, 10, 32, 10);
    /// <summary>
    /// Alpha 0x40 is 64 of 255, about 25%, over the same RGB as PrimaryGradientStart.
    /// </summary>
    public static readonly Color PrimaryShadowColor = Color.FromArgb(0x40, 0x00, 0x58, 0xBC);
    public static readonly CornerRadius FooterButtonCornerRadiusValue = new(FooterButtonCornerRadius);

    public static readonly Brush ShellBackgroundBrush = CreateBrush(ShellBackground);
    public static readonly Brush ShellAccentBorderBrush = CreateBrush(ShellAccentBorder);
    public static readonly Brush HeaderBorderBottomBrush = CreateBrush(HeaderBorderBottom);
    public static readonly Brush TitleForegroundBrush = CreateBrush(TitleForeground);
    public static readonly Brush SubtitleForegroundBrush = CreateBrush(SubtitleForeground);
    public static readonly Brush CloseButtonBackgroundBrush = CreateBrush(CloseButtonBackground);

    public static readonly Brush FooterBackgroundBrush = CreateBrush(FooterBackground);
    public static readonly Brush StatusBadgeBackgroundBrush = CreateBrush(StatusBadgeBackground);
    public static readonly Brush StatusDotBrush = CreateBrush(StatusDotColor);
    public static readonly Brush CancelForegroundBrush = CreateBrush(CancelForeground);
    public static readonly Brush SecondaryButtonBackgroundBrush = CreateBrush(SecondaryButtonBackground);
    public static readonly Brush SecondaryButtonBorderBrush = CreateBrush(SecondaryButtonBorder);
    public static readonly Brush SecondaryButtonForegroundBrush = CreateBrush(SecondaryButtonForeground);

    /// <summary>
    /// The start point (0, 0.5) and end point (1, 0.5) are in the brush's default relative
    /// coordinates. The gradient therefore runs horizontally from the left edge to the right edge
    /// at mid-height. A malformed hex string in either stop throws during static initialisation.
    /// </summary>
    public static readonly LinearGradientBrush PrimaryButtonGradientBrush = new(
        (Color)ColorConverter.ConvertFromString(PrimaryGradientStart),
        (Color)ColorConverter.ConvertFromString(PrimaryGradientEnd),
        new Point(0, 0.5),
        new Point(1, 0.5));
}
