/*
 * Holds the colours, corner radii, spacing, widths, font sizes and placeholder texts of the
 * deliver-later screen as constants and as static fields set once. Two brush helpers, one parsing
 * a colour string and one taking ARGB bytes, freeze each brush so one instance is shared by every
 * element. Corner radii exist twice: as double constants and as CornerRadius fields built from
 * separate literals. A change to one form therefore does not reach the other.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants
{
    /// <summary>
    /// Sonradan Teslim ekranına ait render token'ları. Tüm fırça değerleri frozen immutable örneklerde saklanır;
    /// boyut, padding ve renkler burada tutulur.
    /// </summary>
    public static class SonraTeslimTokens
    {
        /// <summary>
        /// BrushConverter turns a string such as "#DFE3E8" into a brush, and the cast assumes that
        /// brush is a SolidColorBrush. An unparseable string throws during class initialisation,
        /// which surfaces as TypeInitializationException on first use.
        /// </summary>
        private static SolidColorBrush CreateBrush(string hex)
        {
            var brush = (SolidColorBrush)new BrushConverter().ConvertFrom(hex)!;
            brush.Freeze();
            return brush;
        }

        /// <summary>
        /// Takes alpha first, so opacity is alpha/255: 128 gives about 50% and 179 about 70%.
        /// </summary>
        private static SolidColorBrush CreateBrush(byte a, byte r, byte g, byte b)
        {
            var brush = new SolidColorBrush(Color.FromArgb(a, r, g, b));
            brush.Freeze();
            return brush;
        }

        // Token brush'ları (Slate / Blue / Amber palette)
        public static readonly Brush PageBackgroundBrush = CreateBrush("#FFFFFF");
        public static readonly Brush CardBackgroundBrush = CreateBrush("#FFFFFF");
        public static readonly Brush CardBorderBrush = CreateBrush("#DFE3E8");
        public static readonly Brush CardHeaderBorderBrush = CreateBrush("#DFE3E8");
        public static readonly Brush MutedPanelBrush = CreateBrush("#F7F9FE");
        public static readonly Brush FieldBorderBrush = CreateBrush("#C3C5D9");
        public static readonly Brush FieldBackgroundBrush = CreateBrush("#F7F9FE");
        public static readonly Brush FieldMutedBackgroundBrush = CreateBrush(128, 235, 238, 243); // 50% #EBEEF3
        public static readonly Brush TitleBrush = CreateBrush("#181C20");
        public static readonly Brush LabelBrush = CreateBrush("#434656");
        public static readonly Brush PlaceholderBrush = CreateBrush(179, 115, 118, 135); // 70% #737687
        /// <summary>
        /// Uses the same bytes as PlaceholderBrush but is a separate instance, so the two can be
        /// changed apart.
        /// </summary>
        public static readonly Brush SearchPlaceholderBrush = CreateBrush(179, 115, 118, 135);
        public static readonly Brush PrimaryBlueBrush = CreateBrush("#0048CE");
        public static readonly Brush ActiveListBackgroundBrush = CreateBrush("#D8E2FF");
        public static readonly Brush ActiveListBorderBrush = CreateBrush("#B5C6F1");
        public static readonly Brush ActiveListTitleBrush = CreateBrush("#061A3C");
        public static readonly Brush DangerBrush = CreateBrush("#BA1A1A");
        public static readonly Brush StatusWaitingBackgroundBrush = CreateBrush("#FEF3C7");
        public static readonly Brush StatusWaitingBorderBrush = CreateBrush("#FDE68A");
        public static readonly Brush StatusWaitingDotBrush = CreateBrush("#D97706");
        public static readonly Brush StatusWaitingTextBrush = CreateBrush("#92400E");
        public static readonly Brush StatusDeliveredBackgroundBrush = CreateBrush("#ECFDF5");
        public static readonly Brush StatusDeliveredBorderBrush = CreateBrush("#A7F3D0");
        public static readonly Brush StatusDeliveredDotBrush = CreateBrush("#059669");
        public static readonly Brush StatusDeliveredTextBrush = CreateBrush("#065F46");
        public static readonly Brush TimelineDotMutedBrush = CreateBrush("#C3C5D9");
        public static readonly Brush LabelYellowBrush = CreateBrush("#FEFF00");
        public static readonly Brush BlackBrush = CreateBrush("#000000");
        public static readonly Brush WhiteBrush = CreateBrush("#FFFFFF");
        /// <summary>
        /// Eight hex digits put alpha first: 0x99 is 153 of 255, about 60% opacity over #E2E8F0.
        /// </summary>
        public static readonly Brush ToolbarButtonBorderBrush = CreateBrush("#99E2E8F0");
        public static readonly Brush ToolbarButtonForegroundBrush = CreateBrush("#475569");
        public static readonly Brush RemainingAmountPrefixBrush = CreateBrush("#737687");
        public static readonly Brush PrintBadgeBackgroundBrush = CreateBrush("#EF4444");
        public static readonly Brush DeliveredButtonBackgroundBrush = CreateBrush("#94A3B8");

        // Boyutlar ve aralıklar (Sonradan Teslim)
        public static readonly CornerRadius CardCornerRadiusValue = new(12d);
        /// <summary>
        /// Each CornerRadius here takes a literal that matches a double constant below (for example
        /// 6 for FieldCornerRadius) and rounds all four corners equally.
        /// </summary>
        public static readonly CornerRadius FieldCornerRadiusValue = new(6d);
        public static readonly CornerRadius StatusCornerRadiusValue = new(6d);
        public static readonly CornerRadius ListItemCornerRadiusValue = new(8d);
        public static readonly CornerRadius ButtonCornerRadiusValue = new(8d);
        public static readonly CornerRadius ToolbarButtonCornerRadiusValue = new(10d);

        /// <summary>
        /// Pads every side by 21, the same number as CardPadding below, but written as a separate
        /// literal.
        /// </summary>
        public static readonly Thickness CardPaddingThickness = new(21d);
        /// <summary>
        /// Thickness order is left, top, right, bottom. ColumnGap therefore leaves 8 to the right
        /// of a column, while the other gaps add space only below.
        /// </summary>
        public static readonly Thickness ColumnGap = new(0, 0, 8, 0);
        public static readonly Thickness MiddleColumnGap = new(0, 0, 0, 24);
        public static readonly Thickness DrugRowGap = new(0, 0, 0, 12);
        public static readonly Thickness PatientFieldGap = new(0, 0, 0, 16);

        public const double CardCornerRadius = 12d;
        public const double FieldCornerRadius = 6d;
        public const double StatusCornerRadius = 6d;
        public const double ListItemCornerRadius = 8d;
        public const double ButtonCornerRadius = 8d;
        public const double ToolbarButtonCornerRadius = 10d;
        public const double LeftListWidth = 287d;
        public const double MiddleColumnMinWidth = 400d;
        public const double RightColumnWidth = 479d;
        public const double CardPadding = 21d;
        public const double SectionTitleFontSize = 11d;
        public const double FieldLabelFontSize = 12d;
        public const double FieldFontSize = 14d;
        public const double DrugRowHeight = 36d;
        public const double QtyStepperWidth = 96d;
        /// <summary>
        /// Sizes are in WPF device-independent units, so a fractional value such as 30.63 is valid
        /// as given.
        /// </summary>
        public const double DeleteButtonSize = 30.63d;
        public const double FieldHeight = 38d;
        public const double ToolbarButtonHeight = 40d;
        public const double LabelPreviewWidth = 380d;
        public const double LabelPreviewHeight = 229d;
        public const double LabelSequenceFontSize = 40d;
        /// <summary>
        /// Stored as a double like the sizes, so a consumer that needs a whole copy count has to
        /// convert it.
        /// </summary>
        public const double DefaultPrintCopyCount = 1d;
        /// <summary>
        /// As const strings, these values are copied at compile time into any other assembly that
        /// uses them. Such users see a change only after they are rebuilt.
        /// </summary>
        public const string PhonePlaceholder = "05XX XXX XX XX";
        public const string DrugSearchPlaceholder = "İlaç ara...";
        public const string ListSearchPlaceholder = "Reçete veya hasta ara...";
    }
}
