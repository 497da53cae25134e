// BRIVETIX.Desktop/Constants/EtiketTasarlaModalTokens.cs
// "Etiket tasarla" modalı için centralize token kümesi.
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// <c>TarifEtiketiLayout.EtiketTasarlaModalCard</c> ve alt görünüm parçaları için görsel token'lar.
/// </summary>
public static class EtiketTasarlaModalTokens
{
    // -------------------------------------------------------------------
    // Shell & layout
    // -------------------------------------------------------------------
    public const double ShellWidth = 1280d;
    public const double ShellMaxHeight = 780d;
    /// <summary>
    /// The sidebar and PropertyGridWidth together take 220 + 280 = 500 px of the 1280 ShellWidth,
    /// leaving 780 px across for everything else.
    /// </summary>
    public const double SidebarWidth = 220d;
    public const double PropertyGridWidth = 280d;

    /// <summary>
    /// Left, top, right, bottom: 24 at each side, 12 above and 16 below.
    /// </summary>
    public static readonly Thickness CompactFooterPadding = new(24d, 12d, 24d, 16d);

    // -------------------------------------------------------------------
    // Palette
    // -------------------------------------------------------------------
    public const string CanvasBoardBackground = "#F1F5F9";
    /// <summary>
    /// SelectionBorder and NavActiveBackground share #2563EB, so both show the same blue.
    /// </summary>
    public const string SelectionBorder = "#2563EB";
    public const string NavActiveBackground = "#2563EB";
    public const string NavHoverBackground = "#EEF2FF";
    public const string PropertyLabelForeground = "#64748B";

    /// <summary>
    /// Each brush is built from its matching string constant, so the hex and brush forms always
    /// agree.
    /// </summary>
    public static readonly Brush CanvasBoardBackgroundBrush =
        CreateBrush(CanvasBoardBackground);

    public static readonly Brush SelectionBorderBrush =
        CreateBrush(SelectionBorder);

    public static readonly Brush NavActiveBackgroundBrush =
        CreateBrush(NavActiveBackground);

    public static readonly Brush NavHoverBackgroundBrush =
        CreateBrush(NavHoverBackground);

    public static readonly Brush PropertyLabelForegroundBrush =
        CreateBrush(PropertyLabelForeground);

    /// <summary>
    /// BrushConverter returns a SolidColorBrush for hex input, hence the cast. Freeze makes the
    /// shared static brush immutable and usable from any thread.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = (SolidColorBrush)new BrushConverter().ConvertFrom(hex)!;
        brush.Freeze();
        return brush;
    }

}
