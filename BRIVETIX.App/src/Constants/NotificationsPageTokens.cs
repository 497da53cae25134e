/*
 * Gathers the visual values of the notifications page in two groups: the empty and no-results
 * states, and the list-and-detail layout with its search box, filter chips, list items, detail
 * card and solution card. Raw numbers and hex strings sit at the bottom of the class, while the
 * Thickness, GridLength, CornerRadius and brush objects built from them sit higher up. That order
 * works because the raw values are const. Colors go through ParseColor and CreateBrush, and a few
 * alpha-blended colors are built as Color values first and wrapped in brushes afterwards. None of
 * the brushes is frozen.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Notifications page tokens — empty state (FILL WEB desktop) + list/detail (Stitch desktop).
/// </summary>
public static class NotificationsPageTokens
{
    #region Page Shell

    /// <summary>Page use white bg (Stitch: "html, body { background: #ffffff; }")</summary>
    public const string PageBackground = "#FFFFFF";

    /// <summary>Content padding (none; page padding owns the inset).</summary>
    public static readonly Thickness ContentPadding = new(0, 0, 0, 0);

    #endregion

    #region Empty State Tokens (FILL desktop)

    /// <summary>Card max width (Tailwind max-w-3xl = 768)</summary>
    public const double EmptyCardMaxWidth = 768;

    /// <summary>Card min height</summary>
    public const double EmptyCardMinHeight = 490.5;

    /// <summary>Card border radius (24)</summary>
    public const double EmptyCardCornerRadius = 24;

    /// <summary>Card border color (outline_variant/20)</summary>
    public static readonly Color EmptyCardBorderColor = Color.FromArgb(0x1A, 0xC3, 0xC5, 0xD9);

    /// <summary>Inner padding p-16 (64) top, p-12 (48) side/bottom</summary>
    public static readonly Thickness EmptyCardInnerPadding = new(48, 64, 48, 48);

    /// <summary>Icon circle container (96×96)</summary>
    public const double EmptyIconCircleSize = 96;

    /// <summary>Bell glyph dims (30×38.384)</summary>
    public const double EmptyIconBellWidth = 30;
    public const double EmptyIconBellHeight = 38.384;

    /// <summary>Icon circle background (primary_container/10 AARRGGBB)</summary>
    public const string EmptyIconCircleBackground = "#1A155FFE";

    /// <summary>Status badge container size (32×32)</summary>
    public const double EmptyStatusBadgeSize = 32;
    /// <summary>
    /// A 15 px icon inside the 32 px badge leaves (32 − 15) / 2 = 8.5 px on each side when
    /// centered.
    /// </summary>
    public const double EmptyStatusBadgeIconSize = 15;

    /// <summary>Status pill dot size (6×6)</summary>
    public const double EmptyStatusPillDotSize = 6;

    /// <summary>Status pill bg (primary/10)</summary>
    public const string EmptyStatusPillBackground = "#1A0048CE";
    /// <summary>
    /// The pill background "#1A0048CE" is this same blue with alpha 0x1A, about 10 percent opacity,
    /// so the text and its tint share one hue.
    /// </summary>
    public const string EmptyStatusPillForeground = "#0048CE";
    public const double EmptyStatusPillFontSize = 11;
    /// <summary>
    /// 16.5 is 1.5 × EmptyStatusPillFontSize 11.
    /// </summary>
    public const double EmptyStatusPillLineHeight = 16.5;
    public const double EmptyStatusPillDotGap = 8;
    /// <summary>
    /// With 4 px top and bottom padding around the 16.5 px line, the pill is 4 + 16.5 + 4 = 24.5 px
    /// tall, before any border.
    /// </summary>
    public static readonly Thickness EmptyStatusPillPadding = new(12, 4, 12, 4);
    public const double EmptyStatusPillCornerRadius = 6;
    public static readonly CornerRadius EmptyStatusPillCornerRadiusValue = new(EmptyStatusPillCornerRadius);

    /// <summary>Empty title (Stitch: 2xl/Bold 24)</summary>
    public const double EmptyTitleFontSize = 24;
    public const string EmptyTitleForeground = "#191C1E";

    /// <summary>Empty description (lg/Regular 16)</summary>
    public const double EmptyDescriptionFontSize = 16;
    public const string EmptyDescriptionForeground = "#434656";
    /// <summary>
    /// At the card's maximum width, EmptyCardInnerPadding leaves 768 − 48 − 48 = 672 px. A 448 px
    /// description therefore has 112 px spare on each side when centered.
    /// </summary>
    public const double EmptyDescriptionMaxWidth = 448;

    /// <summary>Refresh button text color (primary)</summary>
    public const string RefreshButtonForeground = "#0048CE";
    public const double RefreshButtonFontSize = 16;
    public static readonly Thickness RefreshButtonPadding = new(32, 12, 32, 12);
    public const double RefreshButtonCornerRadius = 12;
    public static readonly CornerRadius RefreshButtonCornerRadiusValue = new(RefreshButtonCornerRadius);
    public const double RefreshIconWidth = 14.923;
    public const double RefreshIconHeight = 15;

    /// <summary>Stackpanel vertical gaps.</summary>
    public const double EmptyIconBottomSpacing = 32;
    public const double EmptyStatusPillBottomSpacing = 24;
    public const double EmptyTitleBottomSpacing = 12;
    public const double EmptyDescriptionBottomSpacing = 40;

    /// <summary>
    /// Each of these margins sets only a bottom value, so the gap follows its element: 32 after the
    /// icon, 24 after the pill, 12 after the title and 40 after the description. Reordering the
    /// elements moves the gaps with them.
    /// </summary>
    public static readonly Thickness EmptyIconBottomMargin = new(0, 0, 0, EmptyIconBottomSpacing);
    public static readonly Thickness EmptyStatusPillBottomMargin = new(0, 0, 0, EmptyStatusPillBottomSpacing);
    public static readonly Thickness EmptyTitleBottomMargin = new(0, 0, 0, EmptyTitleBottomSpacing);
    public static readonly Thickness EmptyDescriptionBottomMargin = new(0, 0, 0, EmptyDescriptionBottomSpacing);
    /// <summary>
    /// Negative right and bottom margins let the badge extend 4 px beyond the right and bottom
    /// edges of the area it is laid out in.
    /// </summary>
    public static readonly Thickness EmptyStatusBadgeMargin = new(0, 0, -4, -4);
    /// <summary>
    /// Right margin only, so the 8 px EmptyStatusPillDotGap comes after the dot.
    /// </summary>
    public static readonly Thickness EmptyStatusPillDotMargin = new(0, 0, EmptyStatusPillDotGap, 0);

    public static readonly CornerRadius EmptyCardCornerRadiusValue = new(EmptyCardCornerRadius);

    /// <summary>
    /// These brushes read the string constants above, so each color is defined in one place.
    /// Eight-digit strings are "#AARRGGBB", with alpha as the first byte.
    /// </summary>
    public static readonly Brush PageBackgroundBrush = CreateBrush(PageBackground);
    /// <summary>
    /// Wraps a Color field rather than a const. It must stay after EmptyCardBorderColor, because
    /// static readonly fields initialize in textual order; placed earlier, it would read the
    /// default Color.
    /// </summary>
    public static readonly Brush EmptyCardBorderBrush = new SolidColorBrush(EmptyCardBorderColor);
    public static readonly Brush EmptyIconCircleBackgroundBrush = CreateBrush(EmptyIconCircleBackground);
    public static readonly Brush EmptyStatusPillBackgroundBrush = CreateBrush(EmptyStatusPillBackground);
    public static readonly Brush EmptyStatusPillForegroundBrush = CreateBrush(EmptyStatusPillForeground);
    public static readonly Brush EmptyTitleForegroundBrush = CreateBrush(EmptyTitleForeground);
    public static readonly Brush EmptyDescriptionForegroundBrush = CreateBrush(EmptyDescriptionForeground);
    public static readonly Brush RefreshButtonForegroundBrush = CreateBrush(RefreshButtonForeground);

    /// <summary>Empty state icon paths.</summary>
    public const string EmptyBellIconPath = "/Assets/Icons/Notifications/NotificationsEmptyBellIcon.svg";
    /// <summary>
    /// Stored as strings, not Uri objects, unlike the icon class for the compounded label screen.
    /// </summary>
    public const string EmptyStatusBadgeIconPath = "/Assets/Icons/Notifications/NotificationsEmptyStatusBadgeIcon.svg";
    public const string EmptyRefreshIconPath = "/Assets/Icons/Notifications/NotificationsEmptyRefreshIcon.svg";

    /// <summary>
    /// User-visible text is stored as constants here, next to the layout tokens.
    /// </summary>
    public const string SearchEmptyTitle = "Sonuç bulunamamıştır";
    public const string SearchEmptyDescription = "Aramanız ile ilgili sonuç bulunamamıştır.";
    public const string SearchResetButtonLabel = "Sıfırla";
    /// <summary>
    /// 320 px, compared with 448 px for EmptyDescriptionMaxWidth.
    /// </summary>
    public const double SearchEmptyDescriptionMaxWidth = 320;
    public static readonly Thickness SearchEmptyStatePadding = new(24, 48, 24, 48);

    #endregion

    #region List/Detail Layout Tokens (Stitch FILL "Bildirim Merkezi")

    /// <summary>
    /// Page padding (48 on all sides).
    /// </summary>
    public static readonly Thickness PageContentPadding = new(48, 48, 48, 48);

    /// <summary>Page header margin (content gap 20 between header and grid).</summary>
    public static readonly Thickness HeaderContentBottomMargin = new(0, 20, 0, 0);

    /// <summary>Left column width 480.</summary>
    public static readonly GridLength LeftColumnGridLength = new(LeftColumnWidth);

    /// <summary>Two column gap (grid column-gap 24).</summary>
    public static readonly GridLength TwoColumnGapGridLength = new(TwoColumnGap);

    /// <summary>List card corners 16px.</summary>
    public static readonly CornerRadius ListCardCornerRadiusValue = new(ListCardCornerRadius);
    /// <summary>
    /// Alpha is 0xFF, so the card shadow's transparency comes entirely from ListCardShadowOpacity
    /// 0.06, declared further down with blur 40 and depth 10.
    /// </summary>
    public static readonly Color ListCardShadowColor = Color.FromArgb(0xFF, 0x0C, 0x1F, 0x41);

    /// <summary>List header border.</summary>
    public static readonly Color ListHeaderBorderColor = Color.FromArgb(0x26, 0xE0, 0xE3, 0xE6);
    /// <summary>
    /// The bottom padding of 17 is one more than the 16 on the other sides.
    /// </summary>
    public static readonly Thickness ListHeaderPadding = new(16, 16, 16, 17);
    /// <summary>
    /// ListHeaderGap is declared further down the class. This works because it is a const,
    /// substituted at compile time. A static readonly field declared later would still hold its
    /// default here, since static initializers run in textual order.
    /// </summary>
    public static readonly Thickness ListSearchBottomMargin = new(0, 0, 0, ListHeaderGap);

    /// <summary>Search text input.</summary>
    public static readonly CornerRadius SearchFieldCornerRadiusValue = new(SearchFieldCornerRadius);
    /// <summary>
    /// The 40 px left inset exceeds SearchIconMargin left 12 plus SearchIconSize 15 (27 px) by 13
    /// px, so text starts clear of an icon drawn at that margin.
    /// </summary>
    public static readonly Thickness SearchFieldPadding = new(40, 11, 16, 12);
    public static readonly Thickness SearchIconMargin = new(12, 0, 0, 0);

    /// <summary>Filter chips.</summary>
    public static readonly Thickness FilterChipPadding = new(12, 6, 12, 6);
    public static readonly CornerRadius FilterChipCornerRadiusValue = new(FilterChipCornerRadius);
    /// <summary>
    /// Right margin only, so every chip, including the last one in a row, leaves FilterChipGap 8 px
    /// after itself.
    /// </summary>
    public static readonly Thickness FilterChipMargin = new(0, 0, FilterChipGap, 0);

    /// <summary>List items wrapper.</summary>
    public static readonly Thickness ListItemsPadding = new(8, 8, 8, 8);

    /// <summary>List item spacing.</summary>
    public static readonly Thickness ListItemBottomMargin = new(0, 0, 0, ListItemGap);

    /// <summary>List item border and corners.</summary>
    public static readonly CornerRadius ListItemCornerRadiusValue = new(ListItemCornerRadius);
    public static readonly Thickness ListItemPadding = new(12, 12, 12, 12);
    /// <summary>
    /// One pixel larger on every side than ListItemPadding (13 against 12). Whichever of the two an
    /// item uses changes its inner size by 2 px in each direction.
    /// </summary>
    public static readonly Thickness ListItemPaddingActive = new(13, 13, 13, 13);
    /// <summary>
    /// The same blue as the active chip background, at alpha 0x1A, about 10 percent opacity.
    /// </summary>
    public static readonly Color ListItemActiveBorderColor = Color.FromArgb(0x1A, 0x00, 0x48, 0xCE);

    /// <summary>List item icon wrapper.</summary>
    public static readonly CornerRadius ListItemIconCornerRadiusValue = new(ListItemIconCornerRadius);
    /// <summary>
    /// With ListItemIconSize 40 and this 12 px gap, content beside the icon starts 52 px after the
    /// icon's left edge.
    /// </summary>
    public static readonly Thickness ListItemIconRightMargin = new(0, 0, ListItemIconGap, 0);

    /// <summary>List item category badge.</summary>
    public static readonly Thickness ListItemCategoryPadding = new(8, 2, 8, 2);
    public static readonly CornerRadius ListItemCategoryCornerRadiusValue = new(ListItemCategoryCornerRadius);

    /// <summary>Unread dot margin.</summary>
    public static readonly Thickness UnreadDotMargin = new(0, -4, -4, 0);

    /// <summary>Detail card corner 16/rounded-2xl.</summary>
    public static readonly CornerRadius DetailCardCornerRadiusValue = new(DetailCardCornerRadius);
    public static readonly Thickness DetailCardPadding = new(32, 32, 32, 32);
    public static readonly Thickness DetailCategoryRightMargin = new(0, 0, DetailMetaGap, 0);
    /// <summary>
    /// Built from the fractional DetailMetaBottomSpacing 15.25. Thickness holds doubles, so the
    /// fraction is kept.
    /// </summary>
    public static readonly Thickness DetailMetaBottomMargin = new(0, 0, 0, DetailMetaBottomSpacing);
    public static readonly Thickness DetailSectionBottomMargin = new(0, 0, 0, DetailSectionGap);
    public static readonly Thickness DetailBodyBlockBottomMargin = new(0, 0, 0, DetailContentGap);
    /// <summary>
    /// The top margin is a literal 8 rather than DetailActionTopPadding, which also holds 8.
    /// Changing that const alone does not move this margin.
    /// </summary>
    public static readonly Thickness DetailActionTopMargin = new(0, 8, 0, 0);

    /// <summary>Category tag badge.</summary>
    public static readonly Thickness DetailCategoryPadding = new(12, 4, 12, 4);
    public static readonly CornerRadius DetailCategoryCornerRadiusValue = new(DetailCategoryCornerRadius);

    /// <summary>Solution card.</summary>
    public static readonly Thickness SolutionCardPadding = new(16, 16, 20, 16);
    public static readonly CornerRadius SolutionCardCornerRadiusValue = new(SolutionCardCornerRadius);
    /// <summary>
    /// SolutionIconSize 20 plus this 12 px SolutionContentGap puts the text 32 px after the icon's
    /// left edge.
    /// </summary>
    public static readonly Thickness SolutionIconRightMargin = new(0, 0, SolutionContentGap, 0);
    public static readonly Thickness SolutionTitleBottomMargin = new(0, 0, 0, SolutionTextGap);

    /// <summary>Detail primary button gradient + radius.</summary>
    public static readonly CornerRadius DetailPrimaryButtonCornerRadiusValue = new(DetailPrimaryButtonCornerRadius);

    /// <summary>Card outer (full width list; page padding owns horizontal inset).</summary>
    public static readonly Thickness NotificationCardOuterMargin = new(0);
    public static readonly Thickness NotificationListCardPadding = new(0);

    public static readonly Thickness DetailPrimaryButtonPadding = new(24, 12, 24, 12);
    /// <summary>
    /// The points (0, 0.5) and (1, 0.5) are in the default relative-to-bounds units, so the
    /// gradient runs left to right across the full width at any size. ParseColor is a static
    /// method, so calling it here does not depend on field order.
    /// </summary>
    public static readonly LinearGradientBrush DetailPrimaryButtonGradientBrush = new(
        startColor: ParseColor("#155FFE"),
        endColor: ParseColor("#256DF0"),
        startPoint: new Point(0, 0.5),
        endPoint: new Point(1, 0.5));

    /// <summary>
    /// Wraps ListHeaderBorderColor, which is declared earlier, so textual order is satisfied. The
    /// remaining brushes read const strings and have no ordering constraint.
    /// </summary>
    public static readonly Brush ListHeaderBorderBrush = new SolidColorBrush(ListHeaderBorderColor);
    public static readonly Brush SearchFieldBackgroundBrush = CreateBrush(SearchFieldBackground);
    public static readonly Brush SearchPlaceholderForegroundBrush = CreateBrush(SearchPlaceholderForeground);
    public static readonly Brush FilterChipActiveBackgroundBrush = CreateBrush(FilterChipActiveBackground);
    public static readonly Brush FilterChipInactiveBackgroundBrush = CreateBrush(FilterChipInactiveBackground);
    public static readonly Brush FilterChipActiveForegroundBrush = CreateBrush(FilterChipActiveForeground);
    public static readonly Brush FilterChipInactiveForegroundBrush = CreateBrush(FilterChipInactiveForeground);
    public static readonly Brush ListItemActiveBackgroundBrush = CreateBrush(ListItemActiveBackground);
    public static readonly Brush ListItemActiveBorderBrush = new SolidColorBrush(ListItemActiveBorderColor);
    public static readonly Brush ListItemTitleForegroundBrush = CreateBrush(ListItemTitleForeground);
    public static readonly Brush ListItemPreviewForegroundBrush = CreateBrush(ListItemPreviewForeground);
    public static readonly Brush ListItemTimeForegroundBrush = CreateBrush(ListItemTimeForeground);
    /// <summary>
    /// Uses a hex literal rather than a named constant. The same blue appears in
    /// EmptyStatusPillForeground and FilterChipActiveBackground.
    /// </summary>
    public static readonly Brush UnreadDotBrush = CreateBrush("#0048CE");
    public static readonly Brush DetailDateForegroundBrush = CreateBrush(DetailDateForeground);
    public static readonly Brush DetailTitleForegroundBrush = CreateBrush(DetailTitleForeground);
    public static readonly Brush DetailBodyForegroundBrush = CreateBrush(DetailBodyForeground);
    public static readonly Brush SolutionCardBackgroundBrush = CreateBrush(SolutionCardBackground);
    public static readonly Brush SolutionCardBorderBrush = CreateBrush(SolutionCardBorder);
    public static readonly Brush DetailPrimaryButtonForegroundBrush = CreateBrush(DetailPrimaryButtonForeground);

    /// <summary>
    /// Not frozen, so a change made through one element shows on every element that uses the same
    /// static brush.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        return new SolidColorBrush(ParseColor(hex));
    }

    /// <summary>
    /// ColorConverter accepts "#RGB", "#ARGB", "#RRGGBB" and "#AARRGGBB". A malformed string throws
    /// during type initialization and surfaces as TypeInitializationException on first access.
    /// </summary>
    private static Color ParseColor(string hex)
    {
        return (Color)ColorConverter.ConvertFromString(hex);
    }

    #endregion

    #region List/Detail Typography and Layout Tokens

    /// <summary>Header to content gap and two-column layout.</summary>
    public const double HeaderContentGap = 20;
    /// <summary>
    /// TwoColumnGap and LeftColumnWidth become fixed-pixel GridLengths above, so the left list and
    /// the gap together take 480 + 24 = 504 px.
    /// </summary>
    public const double TwoColumnGap = 24;
    public const double LeftColumnWidth = 480;

    /// <summary>List card.</summary>
    public const double ListCardMinHeight = 679;
    /// <summary>
    /// Holds the same 16 as DetailCardCornerRadius, but the two are separate constants.
    /// </summary>
    public const double ListCardCornerRadius = 16;
    public const double ListCardShadowOpacity = 0.06;
    public const double ListCardShadowBlur = 40;
    public const double ListCardShadowDepth = 10;
    public const double ListHeaderGap = 16;

    /// <summary>Search input text (text-sm).</summary>
    public const string SearchFieldBackground = "#F2F4F7";
    public const string SearchPlaceholderForeground = "#737687";
    public const double SearchFieldFontSize = 14;
    public const double SearchFieldCornerRadius = 12;
    public const double SearchIconSize = 15;

    /// <summary>Filter chips.</summary>
    public const double FilterChipFontSize = 12;
    public const double FilterChipCornerRadius = 6;
    public const double FilterChipGap = 8;
    public const string FilterChipActiveBackground = "#0048CE";
    public const string FilterChipInactiveBackground = "#E6E8EB";
    public const string FilterChipActiveForeground = "#FFFFFF";
    public const string FilterChipInactiveForeground = "#434656";

    /// <summary>List item gap (4px).</summary>
    public const double ListItemGap = 4;
    public const double ListItemCornerRadius = 12;
    /// <summary>
    /// Alpha 0x80 is 128/255, about 50 percent, so the highlight blends with whatever lies behind
    /// the item.
    /// </summary>
    public const string ListItemActiveBackground = "#80EFF6FF";

    /// <summary>Icon container 40×40 with rounded-lg.</summary>
    public const double ListItemIconSize = 40;
    public const double ListItemIconCornerRadius = 8;
    public const double ListItemIconGap = 12;

    /// <summary>Typography in list item (Stitch title font-semibold or bold, text-sm).</summary>
    public const double ListItemTitleFontSize = 14;
    public const string ListItemTitleForeground = "#191C1E";
    /// <summary>
    /// Stored as a string, not a FontWeight. It takes effect only through a conversion such as
    /// FontWeightConverter, which accepts names like "SemiBold".
    /// </summary>
    public const string ListItemTitleActiveWeight = "SemiBold";
    public const double ListItemPreviewFontSize = 12;
    public const string ListItemPreviewForeground = "#434656";
    public const double ListItemTimeFontSize = 11;
    public const string ListItemTimeForeground = "#737687";
    public const double ListItemCategoryFontSize = 10;
    public const double ListItemCategoryCornerRadius = 6;

    /// <summary>Unread dot 12×12 top-right (Stitch "absolute -right-1 -top-1").</summary>
    public const double UnreadDotSize = 12;

    /// <summary>Detail card corner (16).</summary>
    public const double DetailCardCornerRadius = 16;

    /// <summary>Detail sections gap (FILL page-level gap 32).</summary>
    public const double DetailSectionGap = 32;
    /// <summary>
    /// DetailSectionGap, DetailContentGap and DetailMetaGap each feed one margin above: section
    /// bottoms, body block bottoms and the category's right side.
    /// </summary>
    public const double DetailContentGap = 24;
    public const double DetailMetaGap = 12;

    /// <summary>Detail meta to content spacing.</summary>
    public const double DetailMetaBottomSpacing = 15.25;

    /// <summary>Detail category badge typography.</summary>
    public const double DetailCategoryFontSize = 11;
    public const double DetailCategoryCornerRadius = 6;
    public const double DetailDateFontSize = 14;
    public const string DetailDateForeground = "#737687";

    /// <summary>Detail title.</summary>
    public const double DetailTitleFontSize = 30;
    public const string DetailTitleForeground = "#191C1E";

    /// <summary>Detail body (Stitch text-base = 16).</summary>
    public const double DetailBodyFontSize = 16;
    public const string DetailBodyForeground = "#434656";
    /// <summary>
    /// 26 is 1.625 × DetailBodyFontSize 16.
    /// </summary>
    public const double DetailBodyLineHeight = 26;

    /// <summary>Action block top padding.</summary>
    public const double DetailActionTopPadding = 8;

    /// <summary>Solution recommendation card.</summary>
    public const string SolutionCardBackground = "#F2F4F7";
    public const string SolutionCardBorder = "#0048CE";
    public const double SolutionCardBorderThickness = 4;
    public const double SolutionCardCornerRadius = 12;
    public const double SolutionIconSize = 20;
    public const double SolutionContentGap = 12;
    public const double SolutionTitleFontSize = 14;
    public const double SolutionBodyFontSize = 14;
    /// <summary>
    /// Used as the bottom margin under the solution title.
    /// </summary>
    public const double SolutionTextGap = 4;

    /// <summary>Primary button gradient and radius (gradient from primary to primary-container).</summary>
    public const double DetailPrimaryButtonCornerRadius = 12;
    public const double DetailPrimaryButtonFontSize = 16;
    public const string DetailPrimaryButtonForeground = "#F0F0FF";

    #endregion
}
