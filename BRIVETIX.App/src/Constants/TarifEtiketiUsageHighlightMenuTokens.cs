/*
 * Fixes the size, shadow, colours and spacing of the usage and highlight dropdown, its items and
 * its divider, with brushes parsed from hex and frozen once.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Kullanım ve vurgu dropdown menüsü token'ları.
/// </summary>
public static class TarifEtiketiUsageHighlightMenuTokens
{
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        brush.Freeze();
        return brush;
    }

    public const double MenuWidth = 280;
    public const double MenuCornerRadius = 12;
    public const double MenuGap = 4;
    /// <summary>
    /// Opacity and colour are kept apart: the shadow colour below is opaque black, and 0.10 sets
    /// how much of it shows.
    /// </summary>
    public const double MenuShadowOpacity = 0.10;
    public const double MenuShadowBlurRadius = 40;
    public const double MenuShadowDepth = 12;
    public static readonly CornerRadius MenuCornerRadiusValue = new(MenuCornerRadius);
    public static readonly Thickness MenuPadding = new(7);
    public static readonly Brush MenuBackgroundBrush = CreateBrush("#FFFFFF");
    public static readonly Brush MenuBorderBrush = CreateBrush("#E6EBF2");
    public static readonly Thickness MenuBorderThickness = new(1);
    public static readonly Color MenuShadowColor = (Color)ColorConverter.ConvertFromString("#000000");

    /// <summary>
    /// 36 equals the 8 top and 8 bottom item padding plus the 20 line height.
    /// </summary>
    public const double ItemHeight = 36;
    public const double ItemCornerRadius = 6;
    public const double ItemFontSize = 14;
    public const double ItemLineHeight = 20;
    public const double ItemIconSize = 15;
    public static readonly Thickness ItemPadding = new(12, 8, 12, 8);
    public static readonly CornerRadius ItemCornerRadiusValue = new(ItemCornerRadius);
    public static readonly Brush ItemForegroundBrush = CreateBrush("#181C20");
    public static readonly Brush ItemActiveForegroundBrush = CreateBrush("#155FFE");
    /// <summary>
    /// The active foreground colour with alpha 0x1A, about 10% opacity, giving a faint tint of that
    /// colour.
    /// </summary>
    public static readonly Brush ItemActiveBackgroundBrush = CreateBrush("#1A155FFE");

    public const double DividerHeight = 1;
    public const double DividerWidth = 258;
    public static readonly Brush DividerBrush = CreateBrush("#E2E8F0");
}
