/*
 * Holds the sizes, spacing, corner radii and colour brushes for the saved-recipes screen as
 * constants and as static fields created once. Plain double constants carry the raw numbers, and
 * the Thickness and CornerRadius fields are built from those constants, so a change to a constant
 * reaches both forms. Brushes come from two helpers: one parses a hex string and one takes a ready
 * Color. Both helpers freeze the brush before it is shared. The static fields are set in text
 * order on first use of the class.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants
{
    /// <summary>
    /// Sizin Tarifleriniz ekranından çıkartılan render tokenları: tipografi, aralık, kenarlık yarıçapı,
    /// stat kartı ve tablo satırı ölçüleri. Frozen tekil örnekler (her erişimde yeni nesne üretilmez).
    /// </summary>
    public static class SizinTariflerinizTokens
    {
        public const double PagePaddingLeft = 24d;
        public const double PagePaddingTop = 25d;
        public const double PagePaddingRight = 24d;

        public const double SectionGap = 16d;

        public const double TitleFontSize = 30d;
        public const double TitleLetterSpacing = -0.75d;

        public const double DescriptionFontSize = 14d;
        public const double DescriptionLineHeight = 22d;

        public const double PrimaryButtonHeight = 36d;
        public const double PrimaryButtonCornerRadius = 8d;
        public const double PrimaryButtonFontSize = 13d;

        public const double StatCardHeight = 82d;
        public const double StatCardCornerRadius = 18d;
        public const double StatCardPadding = 17d;
        public const double StatCardGap = 16d;
        public const double StatIconCircleSize = 40d;
        public const double StatLabelFontSize = 11d;
        public const double StatValueFontSize = 24d;
        public const double StatValueAltFontSize = 18d;

        public const double SearchBarCornerRadius = 18d;
        public const double SearchBarPadding = 17d;
        public const double SearchFieldHeight = 44d;
        public const double SearchFieldCornerRadius = 8d;

        public const double LanguageChipCornerRadius = 6d;
        public const double LanguageTrackCornerRadius = 8d;

        public const double TableHeaderHeight = 41d;
        public const double TableRowMinHeight = 58d;

        public const double PageButtonSize = 30d;

        /// <summary>
        /// Left, top and right come from the constants above, but the bottom is the literal 24.
        /// This yields Thickness(24, 25, 24, 24), and a change to PagePaddingLeft or
        /// PagePaddingRight does not reach the bottom edge.
        /// </summary>
        public static readonly Thickness PagePadding = new(PagePaddingLeft, PagePaddingTop, PagePaddingRight, 24);

        /// <summary>
        /// A CornerRadius built from one number rounds all four corners equally, for example 18 on
        /// every corner of a stat card.
        /// </summary>
        public static readonly CornerRadius PrimaryButtonCornerRadiusValue = new(PrimaryButtonCornerRadius);
        public static readonly CornerRadius StatCardCornerRadiusValue = new(StatCardCornerRadius);
        public static readonly CornerRadius SearchBarCornerRadiusValue = new(SearchBarCornerRadius);
        public static readonly CornerRadius SearchFieldCornerRadiusValue = new(SearchFieldCornerRadius);
        public static readonly CornerRadius LanguageChipCornerRadiusValue = new(LanguageChipCornerRadius);
        public static readonly CornerRadius LanguageTrackCornerRadiusValue = new(LanguageTrackCornerRadius);

        /// <summary>
        /// A Thickness built from one number pads all four sides equally, so stat cards get 17 on
        /// each side.
        /// </summary>
        public static readonly Thickness StatCardPaddingThickness = new(StatCardPadding);
        public static readonly Thickness SearchBarPaddingThickness = new(SearchBarPadding);

        /// <summary>
        /// Freezing makes the brush read-only and usable from any thread, so one instance can be
        /// handed to every element. Any later attempt to change it throws
        /// InvalidOperationException.
        /// </summary>
        private static SolidColorBrush CreateFrozen(Color color)
        {
            var brush = new SolidColorBrush(color);
            brush.Freeze();
            return brush;
        }

        /// <summary>
        /// ColorConverter accepts forms such as "#RRGGBB" and "#AARRGGBB". A string it cannot parse
        /// throws while the static fields are being set, which surfaces as
        /// TypeInitializationException on first use of the class.
        /// </summary>
        private static SolidColorBrush CreateBrush(string hex)
        {
            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
            brush.Freeze();
            return brush;
        }

        /// <summary>
        /// Six-digit hex values are fully opaque; the only alpha in this class appears in
        /// BulkDeleteBackgroundBrush.
        /// </summary>
        public static readonly Brush TitleForegroundBrush = CreateBrush("#181C20");
        public static readonly Brush DescriptionForegroundBrush = CreateBrush("#434656");
        public static readonly Brush PrimaryButtonBackgroundBrush = CreateBrush("#155FFE");
        public static readonly Brush PrimaryButtonForegroundBrush = CreateBrush("#F0F0FF");
        public static readonly Brush CardBorderBrush = CreateBrush("#DBE3EF");
        public static readonly Brush CardBackgroundBrush = CreateBrush("#FFFFFF");
        public static readonly Brush StatLabelForegroundBrush = CreateBrush("#434656");
        public static readonly Brush StatIconBgToplamBrush = CreateBrush("#DCE1FF");
        public static readonly Brush StatIconBgBuCihazBrush = CreateBrush("#D8E2FF");
        public static readonly Brush StatIconBgLisansliBrush = CreateBrush("#FFE8D9");
        public static readonly Brush StatIconBgSonGuncellemeBrush = CreateBrush("#E5E8ED");
        public static readonly Brush SearchFieldBorderBrush = CreateBrush("#C3C5D9");
        public static readonly Brush SearchPlaceholderBrush = CreateBrush("#6B7280");
        public static readonly Brush LanguageTrackBackgroundBrush = CreateBrush("#EBEEF3");
        public static readonly Brush LanguageActiveForegroundBrush = CreateBrush("#0048CE");
        public static readonly Brush LanguageInactiveForegroundBrush = CreateBrush("#434656");
        /// <summary>
        /// Alpha 26 of 255 is about 10% opacity over the same red as BulkDeleteForegroundBrush. The
        /// background is therefore a faint tint of the foreground colour.
        /// </summary>
        public static readonly Brush BulkDeleteBackgroundBrush = CreateFrozen(Color.FromArgb(26, 186, 26, 26));
        public static readonly Brush BulkDeleteForegroundBrush = CreateBrush("#BA1A1A");
        public static readonly Brush SummaryForegroundBrush = CreateBrush("#434656");
        public static readonly Brush TableHeaderBackgroundBrush = CreateBrush("#F5F7FA");
        public static readonly Brush TableHeaderForegroundBrush = CreateBrush("#64748B");
        public static readonly Brush TableBorderBrush = CreateBrush("#E2E8F0");
        public static readonly Brush RowSubtitleForegroundBrush = CreateBrush("#94A3B8");
        public static readonly Brush PageActiveBackgroundBrush = CreateBrush("#155FFE");
        public static readonly Brush PageActiveForegroundBrush = CreateBrush("#FFFFFF");
        public static readonly Brush PageInactiveForegroundBrush = CreateBrush("#434656");
        public static readonly Brush CheckboxBorderBrush = CreateBrush("#C3C5D9");
        public static readonly Brush CheckboxCheckedBrush = CreateBrush("#0058BC");
    }
}
