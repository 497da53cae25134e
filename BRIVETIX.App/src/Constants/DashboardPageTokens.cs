/*
 * Holds the dashboard's design values for the filter dropdown, the story strip, the story viewer
 * and the chart. Sizes and hex strings are compile-time consts. WPF objects are built from them
 * once, when the class's static fields are first used. Each Brush field is made from its own hex
 * string through CreateBrush, so editing the string also changes the brush. The brushes are
 * unfrozen single instances shared by every caller, so a property set on one shows up everywhere
 * it is used. They also belong to the thread that first touches this class.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

public static class DashboardPageTokens
{
    public const string FilterBorder = "#CBD5E1";
    public const string FilterText = "#4D5E83";
    public const string FilterDivider = "#C3C5D9";
    public const string PopupBorder = "#E2E8F0";
    public const string PopupBackground = "#FFFFFF";
    public const string OptionForeground = "#334155";
    public const string OptionHoverBackground = "#F1F5F9";
    public const string OptionActiveBackground = "#EFF6FF";
    public const string OptionActiveForeground = "#2563EB";
    public const string OptionMutedForeground = "#64748B";

    /// <summary>
    /// The outer circle is 64 and the inner is 52, so a centred inner circle leaves (64 − 52) / 2 =
    /// 6 units on each side.
    /// </summary>
    public const double StoryCircleSize = 64;
    public const double StoryInnerSize = 52;
    public const double StoryItemSpacing = 20;
    public const string StoryBorderDefault = "#E2E8F0";
    public const string StoryBorderActive = "#0048CE";
    public const string StoryLabelForeground = "#475569";

    /// <summary>
    /// ARGB form, where the first pair is alpha: 0x8C is 140 of 255, which makes this grey about
    /// 55% opaque.
    /// </summary>
    public const string StoryOverlayBackground = "#8C4A4A4A";
    public const double StoryOverlayBlurRadius = 12;
    public const string StoryModalBorder = "#33FFFFFF";
    public const double StoryModalWidth = 420;
    public const double StoryModalMaxHeight = 760;
    public const double StoryModalCornerRadius = 32;
    /// <summary>
    /// The uniform CornerRadius constructor rounds all four corners by the same 32.
    /// </summary>
    public static readonly CornerRadius StoryModalCornerRadiusValue = new(StoryModalCornerRadius);

    public const double StoryNavButtonSize = 48;
    public const double StoryNavIconWidth = 7.4;
    public const double StoryNavIconHeight = 12;
    public const double StoryCloseButtonSize = 32;
    public const double StoryCloseIconSize = 11.667;
    public const double StoryProgressHeight = 4;
    public const double StoryProgressGap = 6;
    /// <summary>
    /// Given in seconds as a double, so 7.5 becomes 7500 ms when turned into a TimeSpan with
    /// FromSeconds.
    /// </summary>
    public const double StoryDefaultDurationSeconds = 7.5;
    public const double StoryCtaHeight = 45;
    public const double StoryCtaCornerRadius = 12;
    public const double StoryCtaFontSize = 13.5;
    public const double StoryCtaPaddingHorizontal = 18;
    public const double StoryCtaPaddingVertical = 12;
    public const double StoryCtaArrowSize = 12;
    public const double StoryCtaWidthRatio = 0.75;
    public const double StoryCtaWidth = 279;

    /// <summary>
    /// These share the ARGB form, and their alpha pairs set how translucent they are: 0x33 is about
    /// 20%, 0x4D about 30% and 0x1A about 10%.
    /// </summary>
    public const string StoryNavButtonBackground = "#33FFFFFF";
    public const string StoryNavButtonBorder = "#4DFFFFFF";
    public const string StoryCloseButtonBackground = "#1A000000";
    public const string StoryProgressPending = "#4DFFFFFF";

    public const string ChartLine = "#155FFE";
    public const string ChartAxisLabel = "#94A3B8";
    public const string ChartGridLine = "#EEF2F7";

    /// <summary>
    /// Uses the same RGB as ChartLine. The top stop has alpha 0x33, about 20%, and the bottom stop
    /// has 0x00, fully transparent, so a gradient between them fades the line's colour out. The
    /// cast is needed because ConvertFromString returns object.
    /// </summary>
    public static readonly Color ChartAreaTop =
        (Color)ColorConverter.ConvertFromString("#33155FFE");

    public static readonly Color ChartAreaBottom =
        (Color)ColorConverter.ConvertFromString("#00155FFE");

    /// <summary>
    /// Parses #RRGGBB or #AARRGGBB and wraps the result in a new SolidColorBrush. A malformed
    /// string throws while the static fields initialise, which surfaces as a
    /// TypeInitializationException on the first use of any static field.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
        => new((Color)ColorConverter.ConvertFromString(hex));

    public static readonly Brush FilterBorderBrush = CreateBrush(FilterBorder);
    public static readonly Brush FilterTextBrush = CreateBrush(FilterText);
    public static readonly Brush FilterDividerBrush = CreateBrush(FilterDivider);
    public static readonly Brush PopupBorderBrush = CreateBrush(PopupBorder);
    public static readonly Brush PopupBackgroundBrush = CreateBrush(PopupBackground);
    public static readonly Brush OptionForegroundBrush = CreateBrush(OptionForeground);
    public static readonly Brush OptionHoverBackgroundBrush = CreateBrush(OptionHoverBackground);
    public static readonly Brush OptionActiveBackgroundBrush = CreateBrush(OptionActiveBackground);
    public static readonly Brush OptionActiveForegroundBrush = CreateBrush(OptionActiveForeground);
    public static readonly Brush OptionMutedForegroundBrush = CreateBrush(OptionMutedForeground);
    public static readonly Brush StoryBorderDefaultBrush = CreateBrush(StoryBorderDefault);
    public static readonly Brush StoryBorderActiveBrush = CreateBrush(StoryBorderActive);
    public static readonly Brush StoryLabelForegroundBrush = CreateBrush(StoryLabelForeground);
    public static readonly Brush StoryOverlayBackgroundBrush = CreateBrush(StoryOverlayBackground);
    public static readonly Brush StoryModalBorderBrush = CreateBrush(StoryModalBorder);
    public static readonly Brush StoryNavButtonBackgroundBrush = CreateBrush(StoryNavButtonBackground);
    public static readonly Brush StoryNavButtonBorderBrush = CreateBrush(StoryNavButtonBorder);
    public static readonly Brush StoryCloseButtonBackgroundBrush = CreateBrush(StoryCloseButtonBackground);
    public static readonly Brush StoryProgressPendingBrush = CreateBrush(StoryProgressPending);
    public static readonly Brush ChartLineBrush = CreateBrush(ChartLine);
    public static readonly Brush ChartAxisLabelBrush = CreateBrush(ChartAxisLabel);
}
