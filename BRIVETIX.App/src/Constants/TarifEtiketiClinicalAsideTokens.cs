/*
 * Holds the fixed widths, sizes, margins, colours, icon paths and animation figures for the
 * clinical side panel of the label editor, both open and collapsed. Numeric constants come first.
 * Frozen brushes and the Thickness and CornerRadius fields follow; some are built from those
 * constants and some from their own literals. Several numbers relate only by arithmetic, so
 * changing one size may need a matching change elsewhere.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants
{
    /// <summary>
    /// Tarif etiketi ekranının SAĞ paneli (ClinicalAside) için render token'ları.
    /// </summary>
    public static class TarifEtiketiClinicalAsideTokens
    {
        /// <summary>
        /// Açık haldeki panelin genişliği; <c>width: 380px</c>.
        /// </summary>
        public const double PanelWidth = 380d;

        /// <summary>
        /// Kapatıldığında kalan görünür şerit genişliği.
        /// </summary>
        public const double CollapsedVisibleWidth = 25d;

        /// <summary>
        /// Toggle butonunun boyutu.
        /// </summary>
        public const double ToggleButtonSize = 32d;

        /// <summary>
        /// Toggle butonunun panel kenarından taşma miktarı.
        /// </summary>
        public const double ToggleButtonBorderOverlap = 16d;

        /// <summary>
        /// Boş durum grafik dairesi çapı; <c>w-[80px] h-[80px]</c>.
        /// </summary>
        public const double GraphicSize = 80d;

        /// <summary>
        /// Boş durum grafik kapsayıcısının genişliği; <c>w-[80px]</c>.
        /// </summary>
        public const double GraphicHostWidth = 80d;

        /// <summary>
        /// Boş durum grafik kapsayıcısının yüksekliği.
        /// </summary>
        public const double GraphicHostHeight = 104d;

        /// <summary>
        /// Grafik dış halkasının boyutu.
        /// </summary>
        public const double GraphicRingOuterSize = 96d;

        /// <summary>
        /// Grafik merkezindeki ikon boyutu; <c>w-[33px] h-[33px]</c>.
        /// </summary>
        public const double GraphicIconSize = 33d;

        /// <summary>
        /// Gölge dairenin yukarı taşma miktarı.
        /// </summary>
        public const double GraphicRingSpread = 8d;

        public const double TitleFontSize = 18d;

        public const double DescriptionFontSize = 14d;
        public const double DescriptionLineHeight = 22.75d;
        public const double DescriptionMaxWidth = 240d;

        public const double StatusChipCornerRadius = 10d;
        public const double StatusChipDotSize = 6d;
        public const double StatusChipFontSize = 12d;
        public const double StatusChipLineHeight = 16d;

        public const double RefreshButtonCornerRadius = 10d;
        public const double RefreshButtonFontSize = 14d;
        public const double RefreshIconSize = 12d;

        /// <summary>
        /// The paths start with a slash and have no scheme, so they are relative and resolved by
        /// whatever loads them. The toggle icons come from the ContextMenu folder, not Labels.
        /// </summary>
        public const string IconEmptyState = "/Assets/Icons/Labels/ClinicalAsideEmptyIcon.svg";
        public const string IconRefresh = "/Assets/Icons/Labels/ClinicalAsideRefresh.svg";
        public const string IconToggleCollapse = "/Assets/Icons/ContextMenu/menu-close.svg";
        public const string IconToggleExpand = "/Assets/Icons/ContextMenu/menu-open.svg";

        /// <summary>
        /// Giriş animasyonu süresi (220ms).
        /// </summary>
        public const double EnterAnimationDurationMs = 220d;

        /// <summary>
        /// Together with the duration above, this is a plain double: milliseconds for the duration
        /// and a horizontal offset here. Neither is a TimeSpan or a Thickness, so the consumer must
        /// build those.
        /// </summary>
        public const double EnterAnimationOffsetX = 12d;

        /// <summary>
        /// Parses the colour string and freezes the brush so one read-only instance can be shared.
        /// A string that ColorConverter cannot parse throws during class initialisation.
        /// </summary>
        private static SolidColorBrush CreateBrush(string hex)
        {
            var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
            brush.Freeze();
            return brush;
        }

        // Panel — token brush'ları
        public static readonly Brush PanelBackgroundBrush = CreateBrush("#FFFFFF");
        public static readonly Brush PanelBorderBrush = CreateBrush("#E7E9EB");
        /// <summary>
        /// Thickness(15) pads all sides equally. EmptyContentPadding puts 24 on the left and right
        /// and 48 on the top and bottom, because the Thickness order is left, top, right, bottom.
        /// </summary>
        public static readonly Thickness PanelPadding = new Thickness(15d); // 60/4 px
        public static readonly Thickness EmptyContentPadding = new Thickness(24d, 48d, 24d, 48d);

        // Grafik - daire ailesi
        public static readonly Thickness GraphicRingOffsetMargin = new Thickness(0, -8, 0, 0);
        /// <summary>
        /// The -8 top margin above equals GraphicRingSpread, and 23.5 equals (GraphicSize 80 -
        /// GraphicIconSize 33) / 2. GraphicHostHeight 104 equals GraphicRingOuterSize 96 plus that
        /// spread. All are separate literals, so a size change means redoing these by hand.
        /// </summary>
        public static readonly Thickness GraphicIconOffsetMargin = new Thickness(0, 23.5, 0, 0);
        /// <summary>
        /// In eight-digit form alpha comes first: 0x0D is 13 of 255, about 5% opacity over #0058BC.
        /// </summary>
        public static readonly Brush GraphicBackgroundBrush = CreateBrush("#0D0058BC");

        // Alt etiket + chip renkleri
        public static readonly Thickness GraphicBottomMargin = new Thickness(0, 0, 0, 24d);
        public static readonly Brush TitleForegroundBrush = CreateBrush("#191C1E");
        public static readonly Thickness TitleBottomMargin = new Thickness(0, 0, 0, 8d);
        public static readonly Brush DescriptionForegroundBrush = CreateBrush("#414755");
        public static readonly CornerRadius StatusChipCornerRadiusValue = new CornerRadius(StatusChipCornerRadius);
        public static readonly Brush StatusChipBackgroundBrush = CreateBrush("#ECEEF0");
        /// <summary>
        /// Alpha 0x4D is 77 of 255, about 30% opacity over #C1C6D7.
        /// </summary>
        public static readonly Brush StatusChipBorderBrush = CreateBrush("#4DC1C6D7");
        public static readonly Thickness StatusChipPadding = new Thickness(13, 7, 13, 7);
        public static readonly Thickness StatusChipMargin = new Thickness(0, 20, 0, 24);
        public static readonly Brush StatusChipDotBrush = CreateBrush("#717786");
        public static readonly Thickness StatusChipDotMargin = new Thickness(0, 0, 8, 0);

        // Yenile butonu
        public static readonly CornerRadius RefreshButtonCornerRadiusValue = new CornerRadius(RefreshButtonCornerRadius);
        public static readonly Thickness RefreshButtonPadding = new Thickness(16, 8, 16, 8);
        public static readonly Brush RefreshButtonForegroundBrush = CreateBrush("#0058BC");
        /// <summary>
        /// Alpha 0x0A is 10 of 255, about 4% opacity over the same blue as
        /// RefreshButtonForegroundBrush. The hover colour is therefore a faint tint of the text
        /// colour.
        /// </summary>
        public static readonly Brush RefreshButtonHoverBrush = CreateBrush("#0A0058BC");
    }
}
