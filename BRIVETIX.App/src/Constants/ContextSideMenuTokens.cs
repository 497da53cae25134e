/*
 * Sets the side menu's width, padding, item sizes, collapse and toggle measurements, icon paths,
 * colours and entry animation. Some values are derived from others: CollapsedContentAnchorOffset
 * equals PanelWidth (267), and both padding Thicknesses are built from the horizontal and vertical
 * padding constants, so changing a constant updates them too.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

public static class ContextSideMenuTokens
{
    public const double PanelWidth = 267d;
    public const double PanelPaddingHorizontal = 24d;
    public const double PanelPaddingVertical = 24d;
    public const double TitleFontSize = 12d;
    public const string TitleForeground = "#A6A8AC";
    /// <summary>
    /// 44 px leaves 20 px for the item's content between the 12 px top padding and the 12 px bottom
    /// padding.
    /// </summary>
    public const double ItemHeight = 44d;
    public const double ItemCornerRadius = 24d;
    public const double ItemPaddingHorizontal = 16d;
    public const double ItemPaddingVertical = 12d;
    public const double ItemGap = 8d;
    public const double SecondarySectionTopSpacing = 45d;
    public const string SectionDividerColor = "#E7E9EB";
    public const double ToggleButtonSize = 32d;
    /// <summary>
    /// Half of the 32 px ToggleButtonSize.
    /// </summary>
    public const double ToggleButtonBorderOverlap = 16d;
    public const double ToggleButtonTopOffset = 100d;
    public const double CollapsedRailWidth = 0d;
    public const double CollapsedToggleHostWidth = 32d;
    public const double CollapsedContentAnchorOffset = PanelWidth;
    public const string MenuCloseIcon = "/Assets/Icons/ContextMenu/menu-close.svg";
    public const string MenuOpenIcon = "/Assets/Icons/ContextMenu/menu-open.svg";
    public const string ActiveItemBackground = "#0073FD";
    public const string InactiveItemText = "#475569";
    public const double EnterAnimationDurationMs = 220d;
    public const double EnterAnimationOffsetX = 12d;

    /// <summary>
    /// The border uses the same #E7E9EB as SectionDividerColor, but as its own literal, so changing
    /// one does not change the other.
    /// </summary>
    public static readonly Brush PanelBackgroundBrush = CreateBrush("#F9FBFC");
    public static readonly Brush PanelBorderBrush = CreateBrush("#E7E9EB");
    public static readonly Thickness ItemPaddingThickness = new(ItemPaddingHorizontal, ItemPaddingVertical, ItemPaddingHorizontal, ItemPaddingVertical);
    public static readonly Brush SectionDividerBrush = CreateBrush(SectionDividerColor);
    public static readonly Thickness PanelContentMargin = new(
        PanelPaddingHorizontal,
        PanelPaddingVertical,
        PanelPaddingHorizontal,
        PanelPaddingVertical);

    private static SolidColorBrush CreateBrush(string hex)
    {
        return new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
    }
}
