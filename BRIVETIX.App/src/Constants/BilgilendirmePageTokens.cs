/*
 * Gives the notifications view its layout: a fixed 380 px list column, a 24 px gap and outer
 * margins. It also holds colours for the cards, the list header, selected, hovered and unread
 * items, and the empty-state icon. CreateBrush turns the hex constants into shared brushes once,
 * when the type initializes.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>Ayarlar sayfasındaki Bilgilendirmeler (Notification Center) UI sableri.</summary>
public static class BilgilendirmePageTokens
{
    public const string CardBackground = "#FFFFFF";
    public const double CardCornerRadius = 14d;
    /// <summary>
    /// The same #F8FAFC as ItemHoverBackground, but kept as a separate constant, so either one can
    /// change alone.
    /// </summary>
    public const string ListHeaderBackground = "#F8FAFC";
    public const string ListHeaderForeground = "#191C1E";
    public const string ListSummaryForeground = "#64748B";
    public const double ListHeaderGap = 12d;
    public const string ItemSelectedBackground = "#EEF2FF";
    public const string ItemSelectedBorder = "#C7D2FE";
    public const string ItemHoverBackground = "#F8FAFC";
    public const string UnreadAccent = "#2563EB";
    public const string EmptyIconBackground = "#F2F4F7";
    public const string EmptyTitleForeground = "#475569";
    public const string EmptySubtitleForeground = "#94A3B8";
    /// <summary>
    /// Both empty states point to the same SVG through separate constants, so one can be changed
    /// without the other.
    /// </summary>
    public const string EmptyListIconPath = "/Assets/Icons/Sidebar/notification.svg";
    public const string EmptyDetailIconPath = "/Assets/Icons/Sidebar/notification.svg";
    public const double EmptyIconSize = 56d;
    /// <summary>
    /// A 26 px icon inside a 56 px circle leaves 15 px on each side: (56 − 26) / 2.
    /// </summary>
    public const double EmptyIconInnerSize = 26d;

    /// <summary>
    /// Plain-number GridLength values are fixed pixel widths, not star sizes.
    /// </summary>
    public static readonly GridLength ListPanelColumnWidth = new(380);
    public static readonly GridLength ColumnGapWidth = new(24);
    /// <summary>
    /// Left 48, top 0, right 48, bottom 32, so there is no top margin.
    /// </summary>
    public static readonly Thickness ContentMargin = new(48, 0, 48, 32);
    public static readonly CornerRadius CardCornerRadiusValue = new(CardCornerRadius);
    public static readonly Thickness ListHeaderPadding = new(16, 14, 16, 12);
    public static readonly Thickness ListSearchBottomMargin = new(0, 0, 0, 12);
    public static readonly Thickness ListFilterRowMargin = new(0, 0, 0, 8);
    /// <summary>
    /// All zeros, so this margin adds no space below the filter row.
    /// </summary>
    public static readonly Thickness ListFilterBottomMargin = new(0, 0, 0, 0);

    public static readonly Brush CardBackgroundBrush = CreateBrush(CardBackground);
    public static readonly Brush ListHeaderBackgroundBrush = CreateBrush(ListHeaderBackground);
    public static readonly Brush ListHeaderForegroundBrush = CreateBrush(ListHeaderForeground);
    public static readonly Brush ListSummaryForegroundBrush = CreateBrush(ListSummaryForeground);
    public static readonly Brush ItemSelectedBackgroundBrush = CreateBrush(ItemSelectedBackground);
    public static readonly Brush ItemSelectedBorderBrush = CreateBrush(ItemSelectedBorder);
    public static readonly Brush ItemHoverBackgroundBrush = CreateBrush(ItemHoverBackground);
    public static readonly Brush UnreadAccentBrush = CreateBrush(UnreadAccent);
    public static readonly Brush EmptyIconBackgroundBrush = CreateBrush(EmptyIconBackground);
    public static readonly Brush EmptyTitleForegroundBrush = CreateBrush(EmptyTitleForeground);
    public static readonly Brush EmptySubtitleForegroundBrush = CreateBrush(EmptySubtitleForeground);

    private static SolidColorBrush CreateBrush(string hex)
    {
        return new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
    }
}
