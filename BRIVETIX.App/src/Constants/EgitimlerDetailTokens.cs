/*
 * Holds the layout, typography and colour values for the training detail page. These cover the
 * back link, status badge, title and description, meta row, tabs, learning list, embedded video,
 * usage card and related links. Sizes are kept as double consts. Several of them are also wrapped
 * as Thickness, CornerRadius and GridLength fields so code can assign them directly. Every brush
 * is frozen as soon as it is built, which makes it immutable and usable from any thread.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

public static class EgitimlerDetailTokens
{
    public const double PagePadding = 25;
    public const double SectionGap = 32;
    public const double ContentGap = 32;
    public const double VideoUsageGap = 32;
    public const double UsageColumnWidth = 360;
    public const double VideoHeight = 425;
    public const double VideoCornerRadius = 12;
    public const string MockYoutubeVideoId = "aqz-KE-bpKQ";

    public const double BackLinkFontSize = 16;
    public const double StatusBadgeFontSize = 12;
    public const double TitleFontSize = 30;
    public const double TitleLineHeight = 40;
    public const double DescriptionFontSize = 14;
    public const double DescriptionLineHeight = 29.25;
    public const double MetaLabelFontSize = 10;
    public const double MetaValueFontSize = 16;
    public const double MetaRowHeight = 89;
    public const double TabFontSize = 14;
    public const double LearnTitleFontSize = 20;
    public const double LearnItemFontSize = 16;
    public const double UsageTitleFontSize = 20;
    public const double UsageRowFontSize = 14;
    public const double UsageCardCornerRadius = 18;
    public const double UsageCardPadding = 24;
    public const double RelatedTitleFontSize = 24;
    public const double RelatedLinkFontSize = 14;

    /// <summary>
    /// The single-value Thickness constructor applies 25 to all four sides.
    /// </summary>
    public static readonly Thickness PagePaddingThickness = new(PagePadding);
    /// <summary>
    /// Left, top, right, bottom: 25 above and below, and nothing at the sides.
    /// </summary>
    public static readonly Thickness MetaRowPadding = new(0, 25, 0, 25);
    public static readonly Thickness UsageCardPaddingThickness = new(UsageCardPadding);
    public static readonly Thickness StatusBadgePadding = new(16, 6, 16, 6);

    public static readonly CornerRadius VideoCornerRadiusValue = new(VideoCornerRadius);
    public static readonly CornerRadius UsageCardCornerRadiusValue = new(UsageCardCornerRadius);
    public static readonly CornerRadius StatusBadgeCornerRadiusValue = new(10);

    /// <summary>
    /// GridLength(double) is an absolute pixel length, so the usage column stays 360 wide and the
    /// gap stays 32 at any window width.
    /// </summary>
    public static readonly GridLength UsageColumnWidthLength = new(UsageColumnWidth);
    public static readonly GridLength VideoUsageGapLength = new(VideoUsageGap);
    public static readonly GridLength VideoHeightLength = new(VideoHeight);

    /// <summary>
    /// BrushConverter returns object, hence the cast, and it throws on a malformed string during
    /// static initialisation. Freeze makes the brush read-only, so any later property set throws
    /// InvalidOperationException. It also lets this one instance be shared across threads.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = (SolidColorBrush)new BrushConverter().ConvertFrom(hex)!;
        brush.Freeze();

        return brush;
    }

    /// <summary>
    /// Used for colours built in code from ARGB bytes, where there is no hex string to parse.
    /// </summary>
    private static SolidColorBrush CreateFrozen(Color color)
    {
        var brush = new SolidColorBrush(color);
        brush.Freeze();

        return brush;
    }

    public static readonly Brush PageBackgroundBrush = CreateBrush("#FFFFFF");
    public static readonly Brush BackLinkForegroundBrush = CreateBrush("#0058BC");
    /// <summary>
    /// Alpha 0x1A is 26 of 255, about 10%, over the same RGB as the badge's text brush.
    /// </summary>
    public static readonly Brush StatusBadgeBackgroundBrush = CreateFrozen(Color.FromArgb(0x1A, 0x00, 0x58, 0xBC));
    public static readonly Brush StatusBadgeForegroundBrush = CreateBrush("#0058BC");
    public static readonly Brush StatusDotBrush = CreateBrush("#0058BC");
    public static readonly Brush TitleForegroundBrush = CreateBrush("#191C1E");
    public static readonly Brush DescriptionForegroundBrush = CreateBrush("#414755");
    public static readonly Brush MetaLabelForegroundBrush = CreateBrush("#717786");
    public static readonly Brush MetaValueForegroundBrush = CreateBrush("#191C1E");
    /// <summary>
    /// Alpha 0x26 gives about 15% here, and 0x33 gives 20% for UsageRowBorderBrush; both use the
    /// RGB C1 C6 D7.
    /// </summary>
    public static readonly Brush MetaBorderBrush = CreateFrozen(Color.FromArgb(0x26, 0xC1, 0xC6, 0xD7));
    public static readonly Brush TabActiveForegroundBrush = CreateBrush("#0058BC");
    public static readonly Brush TabBorderBrush = CreateBrush("#E2E8F0");
    public static readonly Brush LearnItemForegroundBrush = CreateBrush("#414755");
    public static readonly Brush UsageCardBackgroundBrush = CreateBrush("#F2F4F6");
    public static readonly Brush UsageRowBorderBrush = CreateFrozen(Color.FromArgb(0x33, 0xC1, 0xC6, 0xD7));
    public static readonly Brush RelatedLinkForegroundBrush = CreateBrush("#0058BC");
}
