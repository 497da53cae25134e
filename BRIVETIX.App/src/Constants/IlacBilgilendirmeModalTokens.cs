/*
 * Collects the drug information dialog's sizes, paddings, durations and brushes. Numeric constants
 * come first, and the WPF structs and brushes that wrap them follow, so each layout value has one
 * source. Every brush comes from CreateBrush and is frozen. Info cards come in default, warning
 * and danger variants, each with background, border, title and body brushes. The card shadow
 * colour is borrowed from ElevatedCardTokens.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

public static class IlacBilgilendirmeModalTokens
{
    public const double SidebarWidth = 256;
    public const double SidebarItemGap = 4;
    public const double SectionGap = 24;
    public const double GridGap = 16;

    public const double SummaryCardCornerRadius = 12;
    public const double SummaryIconBoxSize = 48;
    public const double SummaryIconBoxCornerRadius = 8;
    public const double ChipGap = 8;
    /// <summary>
    /// 999 is far above half of any chip's height, and WPF limits a corner to the size of its box,
    /// so a chip 30 high gets fully round ends.
    /// </summary>
    public const double ChipCornerRadius = 999;

    public const double InfoCardCornerRadius = 12;
    public const double InfoCardIconGap = 16;
    public const double InfoCardTitleBodyGap = 3;
    public const double AccentCardHeight = 160;
    public const double AccentCardCornerRadius = 12;

    /// <summary>
    /// Blur, depth and opacity for the card shadow; its colour is CardShadowColor below.
    /// </summary>
    public const double CardShadowBlurRadius = 40;
    public const double CardShadowDepth = 1;
    public const double CardShadowOpacity = 0.06;

    public const double ContentTransitionDurationMs = 220;
    public const double ContentTransitionOffsetX = 18;

    /// <summary>
    /// ConvertFromString accepts #RRGGBB and #AARRGGBB and throws on malformed text, which here
    /// would fail the whole type initialiser. Freezing makes each shared static brush read-only and
    /// usable from any thread.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        brush.Freeze();
        return brush;
    }

    /// <summary>
    /// Built from the SidebarWidth constant, so the column width and the numeric value cannot drift
    /// apart.
    /// </summary>
    public static readonly GridLength SidebarWidthValue = new(SidebarWidth);
    public static readonly Brush SidebarBackgroundBrush = CreateBrush("#80F1F4F9");
    public static readonly Brush SidebarBorderBrush = CreateBrush("#C3C5D9");
    public static readonly Thickness SidebarPadding = new(12, 24, 12, 24);

    public static readonly Brush ContentBackgroundBrush = CreateBrush("#F7F9FE");
    public static readonly Thickness ContentPadding = new(24);

    public static readonly Brush SummaryCardBackgroundBrush = CreateBrush("#FFFFFF");
    public static readonly Brush SummaryCardBorderBrush = CreateBrush("#C3C5D9");
    public static readonly CornerRadius SummaryCardCornerRadiusValue = new(SummaryCardCornerRadius);
    public static readonly Thickness SummaryCardPadding = new(21);
    public static readonly CornerRadius SummaryIconBoxCornerRadiusValue = new(SummaryIconBoxCornerRadius);
    /// <summary>
    /// Alpha 1A over the label blue #0048CE gives a faint tint of the label colour in the icon box.
    /// </summary>
    public static readonly Brush SummaryIconBoxBackgroundBrush = CreateBrush("#1A0048CE");
    public static readonly Brush SummaryLabelForegroundBrush = CreateBrush("#0048CE");
    public static readonly Brush SummaryTitleForegroundBrush = CreateBrush("#181C20");
    public static readonly Brush SummaryMetaLabelForegroundBrush = CreateBrush("#737687");
    public static readonly Brush SummaryMetaValueForegroundBrush = CreateBrush("#181C20");

    public static readonly CornerRadius ChipCornerRadiusValue = new(ChipCornerRadius);
    public static readonly Thickness ChipPadding = new(17, 7, 17, 7);
    /// <summary>
    /// Active padding totals 32 across and 14 down, against 34 and 14 for inactive chips. It also
    /// puts half a unit more below the text than above it.
    /// </summary>
    public static readonly Thickness ChipActivePadding = new(16, 6.5, 16, 7.5);
    public static readonly Brush ChipInactiveBackgroundBrush = CreateBrush("#FFFFFF");
    public static readonly Brush ChipInactiveBorderBrush = CreateBrush("#C3C5D9");
    public static readonly Brush ChipInactiveForegroundBrush = CreateBrush("#181C20");
    public static readonly Brush ChipActiveBackgroundBrush = CreateBrush("#0048CE");
    public static readonly Brush ChipActiveForegroundBrush = CreateBrush("#FFFFFF");

    public static readonly CornerRadius InfoCardCornerRadiusValue = new(InfoCardCornerRadius);
    public static readonly Thickness InfoCardPadding = new(21);
    public static readonly Brush InfoCardDefaultBackgroundBrush = CreateBrush("#FFFFFF");
    public static readonly Brush InfoCardDefaultBorderBrush = CreateBrush("#C3C5D9");
    public static readonly Brush InfoCardDefaultTitleBrush = CreateBrush("#181C20");
    public static readonly Brush InfoCardDefaultBodyBrush = CreateBrush("#434656");

    /// <summary>
    /// Warning and danger variants swap all four brushes together; all three variants share the
    /// same corner radius and padding.
    /// </summary>
    public static readonly Brush InfoCardWarningBackgroundBrush = CreateBrush("#FEF9C3");
    public static readonly Brush InfoCardWarningBorderBrush = CreateBrush("#FEF08A");
    public static readonly Brush InfoCardWarningTitleBrush = CreateBrush("#713F12");
    public static readonly Brush InfoCardWarningBodyBrush = CreateBrush("#854D0E");

    public static readonly Brush InfoCardDangerBackgroundBrush = CreateBrush("#FEE2E2");
    public static readonly Brush InfoCardDangerBorderBrush = CreateBrush("#FECACA");
    public static readonly Brush InfoCardDangerTitleBrush = CreateBrush("#7F1D1D");
    public static readonly Brush InfoCardDangerBodyBrush = CreateBrush("#991B1B");

    public static readonly CornerRadius AccentCardCornerRadiusValue = new(AccentCardCornerRadius);
    public static readonly Thickness AccentCardPadding = new(32);
    public static readonly Brush AccentTitleForegroundBrush = CreateBrush("#0048CE");
    public static readonly Brush AccentBodyForegroundBrush = CreateBrush("#434656");

    /// <summary>
    /// Read from ElevatedCardTokens when this class initialises, so it follows that value rather
    /// than keeping its own.
    /// </summary>
    public static readonly System.Windows.Media.Color CardShadowColor = ElevatedCardTokens.ShadowColor;

    public static readonly Thickness CompactFooterPadding = new(32, 12, 32, 12);
}
