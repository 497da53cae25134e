/*
 * Holds the fixed layout numbers, frozen brushes and short texts that the drug-label list, label
 * cards, price detail grid, footer chips and card toolbar read. Everything is static and there is
 * no instance state. Every brush comes from one hex-parsing helper that freezes its result, so one
 * brush object is shared by every control that binds it. Plain numbers are constants fixed at
 * compile time. Thickness, CornerRadius, GridLength and brush values are static readonly fields,
 * built once in source order the first time the class is used.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Hasta ilaç listesi, etiket kartı ve fiyat detay etiketi tasarım token'ları.
/// </summary>
public static class TarifEtiketiLabelTokens
{
    /// <summary>
    /// Parses the hex text with ColorConverter, which reads #RRGGBB or #AARRGGBB with alpha first,
    /// then freezes the result so one instance can be shared by all bound controls and read from
    /// any thread; assigning Color on it throws. A malformed string throws while the static fields
    /// initialise, which surfaces as a TypeInitializationException on the first read of any static
    /// readonly member.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        brush.Freeze();
        return brush;
    }

    /// <summary>
    /// List spacing in device-independent pixels; the one-column and two-column layouts each have
    /// their own inset, card width limit and padding.
    /// </summary>
    public const double ListGap = 20;
    public const double ListHorizontalInsetSingleColumn = 24;
    public const double ListHorizontalInsetTwoColumn = 16;
    public const double ListCardSingleMaxWidth = 560;
    public const double ListCardTwoColumnMaxWidth = 480;
    /// <summary>
    /// Alias of ListCardSingleMaxWidth, so it is 560 and moves with that constant.
    /// </summary>
    public const double ListCardMaxWidth = ListCardSingleMaxWidth;
    public const double ListCardMinWidth = 360;
    public const double ListColumnGap = 16;
    /// <summary>
    /// 976 equals two 480-wide two-column cards plus the 16 column gap.
    /// </summary>
    public const double ListTwoColumnBlockMaxWidth = 976;
    /// <summary>
    /// 736 equals two cards at the 360 minimum width plus the 16 column gap, which is the narrowest
    /// block that still fits two cards side by side.
    /// </summary>
    public const double TwoColumnMinBlockWidth = 736;
    public const double ListOuterHorizontalPadding = 16;

    /// <summary>
    /// Thickness order is left, top, right, bottom, so these pad only the sides: 24 on each side
    /// for one column and 16 on each side for two.
    /// </summary>
    public static readonly Thickness SingleColumnListPadding = new(ListHorizontalInsetSingleColumn, 0, ListHorizontalInsetSingleColumn, 0);
    public static readonly Thickness TwoColumnListPadding = new(ListHorizontalInsetTwoColumn, 0, ListHorizontalInsetTwoColumn, 0);
    /// <summary>
    /// The card height and the minimum and fixed heights below are separate constants that share
    /// 380, so changing one leaves the others as they are.
    /// </summary>
    public const double LabelCardHeight = 380;
    public const double CardOuterCornerRadius = 12;
    public const double CardCornerRadius = 16;
    public static readonly CornerRadius CardOuterCornerRadiusValue = new(CardOuterCornerRadius);
    public static readonly CornerRadius CardCornerRadiusValue = new(CardCornerRadius);
    public const double PriceSummaryHeight = 62;
    public const double DrugCardMinHeight = 380;
    public const double LabelCardMinHeight = 380;
    public const double PriceDetailCardHeight = 380;
    public const double CardShellPadding = 4;
    /// <summary>
    /// Uniform 4 on all four sides, built from the constant above.
    /// </summary>
    public static readonly Thickness CardShellPaddingThickness = new(CardShellPadding);
    public static readonly Brush CardBorderBrush = CreateBrush("#E2E8F0");
    public static readonly Brush CardBackgroundBrush = CreateBrush("#FFFFFF");
    public static readonly Brush PriceSummaryBackgroundBrush = CreateBrush("#FFFFFF");
    public static readonly Brush PriceSummaryTitleBrush = CreateBrush("#0F172A");
    public static readonly Brush PriceSummarySubtitleBrush = CreateBrush("#64748B");
    public static readonly Brush PriceSummaryActionBrush = CreateBrush("#155FFE");
    public static readonly Brush LabelHeaderBackgroundBrush = CreateBrush("#191C1E");
    public static readonly Brush LabelHeaderForegroundBrush = CreateBrush("#FFFFFF");
    public const double PriceSummaryTitleFontSize = 14;
    public const double PriceSummarySubtitleFontSize = 12;

    /// <summary>
    /// 54.4 device-independent pixels; the GridLength below wraps the same constant as a fixed
    /// pixel column, so both always agree.
    /// </summary>
    public const double LabelToolbarWidth = 54.4;
    public const double LabelContentMinWidth = 280;
    public static readonly GridLength LabelToolbarColumnWidth = new(LabelToolbarWidth);

    /// <summary>
    /// Holds the same 54.4 as the label toolbar but as its own constant.
    /// </summary>
    public const double PriceDetailToolbarWidth = 54.4;
    public static readonly GridLength PriceDetailToolbarColumnWidth = new(PriceDetailToolbarWidth);
    public const double PriceDetailToolbarInnerCornerRadius = 8;
    public const double PriceDetailToolbarOutlineCornerRadius = 2.454;
    public const double PriceDetailToolbarButtonSize = 17.531;
    public const double PriceDetailToolbarRotateSize = 15.262;
    public const double PriceDetailToolbarButtonGap = 17;

    /// <summary>
    /// Absolute left and top offsets for the top, middle and bottom buttons, given per button so
    /// each can be moved on its own.
    /// </summary>
    public const double PriceDetailToolbarTopButtonLeft = 18.86;
    public const double PriceDetailToolbarTopButtonTop = 14.61;
    public const double PriceDetailToolbarMiddleButtonLeft = 18.86;
    public const double PriceDetailToolbarMiddleButtonTop = 121.17;
    public const double PriceDetailToolbarBottomButtonLeft = 19.99;
    public const double PriceDetailToolbarBottomButtonTop = 155.7;
    public const double PriceDetailToolbarRotateHitWidth = 15.262;
    public const double PriceDetailToolbarRotateHitHeight = 17.224;
    public const double PriceDetailPrintCornerRadius = 2.805;
    /// <summary>
    /// CornerRadius order is top-left, top-right, bottom-right, bottom-left, so only the right-hand
    /// corners are rounded, by 8.
    /// </summary>
    public static readonly CornerRadius PriceDetailToolbarCornerRadiusValue = new(0, PriceDetailToolbarInnerCornerRadius, PriceDetailToolbarInnerCornerRadius, 0);
    public static readonly Thickness PriceDetailToolbarPaddingThickness = new(7.65, 10.2, 6.8, 6.8);
    /// <summary>
    /// A 1-wide border on the left edge only.
    /// </summary>
    public static readonly Thickness PriceDetailToolbarBorderThickness = new(1, 0, 0, 0);
    public static readonly Thickness PriceDetailToolbarChevronMargin = new(0, 0, 0, 0);
    /// <summary>
    /// Differs from the toolbar padding above only on the left: 14.025 instead of 7.65.
    /// </summary>
    public static readonly Thickness PriceDetailToolbarCanvasPadding = new(14.025, 10.2, 6.8, 6.8);
    public static readonly Brush PriceDetailToolbarOutlineBrush = CreateBrush("#737687");
    public static readonly CornerRadius PriceDetailToolbarOutlineCornerRadiusValue = new(PriceDetailToolbarOutlineCornerRadius);
    public static readonly Thickness PriceDetailToolbarOutlineBorderThickness = new(0.701);
    public static readonly CornerRadius PriceDetailPrintCornerRadiusValue = new(PriceDetailPrintCornerRadius);
    public static readonly Thickness PriceDetailPrintBorderThickness = new(0.701);
    public static readonly Brush PriceDetailPrintBackgroundBrush = CreateBrush("#10B981");
    /// <summary>
    /// One star share: this row takes whatever height is left after pixel rows such as the 40-pixel
    /// footer row.
    /// </summary>
    public static readonly GridLength PriceDetailRowHeightValue = new(1, GridUnitType.Star);
    /// <summary>
    /// Holds the same 40 as PriceDetailFooterHeight but independently, so changing one does not
    /// change the other.
    /// </summary>
    public static readonly GridLength PriceDetailFooterRowHeightValue = new(40, GridUnitType.Pixel);
    public const double PriceDetailFooterHeight = 40;
    /// <summary>
    /// Left cells use 8 on the right and right cells use 12; the footer's left cell widens its left
    /// padding from 12 to 14.
    /// </summary>
    public static readonly Thickness PriceDetailCellPaddingLeft = new(12, 6, 8, 6);
    public static readonly Thickness PriceDetailCellPaddingRight = new(12, 6, 12, 6);
    public static readonly Thickness PriceDetailFooterCellPaddingLeft = new(14, 6, 8, 6);
    public static readonly Thickness PriceDetailFooterCellPaddingRight = new(12, 6, 12, 6);
    public static readonly Thickness PriceDetailContentMargin = new(2, 2, 8, 2);
    public const double PriceDetailValueFieldMinWidth = 36;
    public const double LabelHeaderHeight = 32;
    public const double LabelHeaderFontSize = 13;
    public const double PriceDetailHeaderFontSize = 13;
    public static readonly Brush PriceDetailGridBorderBrush = CreateBrush("#C1C6D7");
    public static readonly Brush PriceDetailFooterBackgroundBrush = CreateBrush("#F2F4F6");
    /// <summary>
    /// Built from LabelHeaderHeight, so the price-detail header row follows the label header's 32
    /// pixels.
    /// </summary>
    public static readonly GridLength PriceDetailHeaderHeightValue = new(LabelHeaderHeight, GridUnitType.Pixel);
    public static readonly Brush LabelFieldLabelBrush = CreateBrush("#191C1E");
    public static readonly Brush LabelFieldValueBrush = CreateBrush("#0F172A");
    public const double LabelFieldFontSize = 13;

    public const double LabelHighlightHeight = 32;
    public const double LabelHighlightFontSize = 13;
    /// <summary>
    /// Reuses the header brush objects instead of making new ones. Static readonly fields
    /// initialise in source order, so this relies on the header brushes being declared above;
    /// placed above them, these fields would read null.
    /// </summary>
    public static readonly Brush LabelHighlightBackgroundBrush = LabelHeaderBackgroundBrush;
    public static readonly Brush LabelHighlightForegroundBrush = LabelHeaderForegroundBrush;
    public static readonly Brush UsageYellowBackgroundBrush = CreateBrush("#FEFF00");

    public const double LabelDrugTitleFontSize = 15;
    public const double LabelDrugTitleLineHeight = 18;
    public const double LabelDescriptionFontSize = 12;
    public const double LabelDescriptionLineHeight = 17;
    public const int LabelDescriptionMinLineCount = 5;
    /// <summary>
    /// Evaluated at compile time: 5 lines × 17 = 85, and it follows any change to either constant.
    /// </summary>
    public const double LabelDescriptionMinHeight = LabelDescriptionMinLineCount * LabelDescriptionLineHeight;
    public static readonly Brush LabelDrugTitleBrush = CreateBrush("#0F172A");
    public static readonly Brush LabelDescriptionBrush = CreateBrush("#000000");
    public static readonly Brush LabelRowBorderBrush = CreateBrush("#E2E8F0");
    public static readonly Brush LabelRowHoverBrush = CreateBrush("#F8FAFC");
    public static readonly Brush LabelInputBorderBrush = CreateBrush("#CBD5E1");
    public static readonly Brush EditableFieldFocusBorderBrush = CreateBrush("#7DD3FC");
    public static readonly Brush EditableFieldFocusBackgroundBrush = CreateBrush("#EAF8FC");
    /// <summary>
    /// A Color, not a brush, so it is parsed directly and needs no freezing; it goes with the glow
    /// opacity and blur radius constants below.
    /// </summary>
    public static readonly Color EditableFieldFocusGlowColor = (Color)ColorConverter.ConvertFromString("#38BDF8");
    /// <summary>
    /// Reads EditableFieldFocusCornerRadius, which is declared below; that works because const
    /// values are fixed at compile time, unlike static readonly fields, which are set in source
    /// order.
    /// </summary>
    public static readonly CornerRadius EditableFieldFocusCornerRadiusValue = new(EditableFieldFocusCornerRadius);
    public const double EditableFieldFocusGlowOpacity = 0.45;
    public const double EditableFieldFocusGlowBlurRadius = 8;
    public const double EditableFieldFocusCornerRadius = 4;
    public static readonly Thickness EditableFieldFocusPadding = new(0, 0, 0, 0);
    public static readonly Thickness EditableFieldFocusBorderThickness = new(1);
    public static readonly Brush EditableFieldCaretBrush = CreateBrush("#414755");
    public static readonly Brush EditableFieldSelectionBrush = CreateBrush("#155FFE");

    /// <summary>
    /// User-facing Turkish texts for the tooltips and the U.V.H view toggle.
    /// </summary>
    public const string ToolTipUvhEtiketiniGoster = "U.V.H Etiketini Göster";
    public const string ToolTipTarifEtiketiniGoster = "Tarif Etiketini Göster";
    public const string ToolTipUvhEtiketiYazdir = "U.V.H Etiketi Yazdır";
    public const string ToolTipUvhEtiketiniKaldir = "U.V.H Etiketini Kaldır";
    public const string UvhViewToggleLabelDefault = "U.V.H Etiketi";
    public const string UvhViewToggleLabelActive = "Tarif Etiketi";

    public const double FooterChipHeight = 28;
    public const double FooterChipCornerRadius = 8;
    public static readonly CornerRadius FooterChipCornerRadiusValue = new(FooterChipCornerRadius);
    public const double FooterChipFontSize = 11;
    public static readonly Brush FooterChipBackgroundBrush = CreateBrush("#F8FAFC");
    public static readonly Brush FooterChipBorderBrush = CreateBrush("#E2E8F0");
    public static readonly Brush FooterChipForegroundBrush = CreateBrush("#475569");
    public static readonly Brush FooterChipUncheckedForegroundBrush = CreateBrush("#191C1E");
    public static readonly Brush FooterSonraTeslimBackgroundBrush = CreateBrush("#ECFDF5");
    public static readonly Brush FooterSonraTeslimBorderBrush = CreateBrush("#A7F3D0");
    public static readonly Brush FooterSonraTeslimForegroundBrush = CreateBrush("#059669");
    public const double FooterUvhCheckWidth = 28;
    public static readonly Brush FooterUvhCheckBackgroundBrush = CreateBrush("#ECFDF5");
    public static readonly Brush FooterUvhCheckForegroundBrush = CreateBrush("#10B981");
    public static readonly Brush FooterUvhViewActiveBackgroundBrush = CreateBrush("#2563EB");
    public static readonly Brush FooterUvhViewActiveForegroundBrush = CreateBrush("#FFFFFF");
    /// <summary>
    /// Rounds only the top-left and bottom-left corners by the 8 chip radius;
    /// FooterUvhCheckCornerRadiusValue below is its mirror and rounds only the right-hand corners.
    /// </summary>
    public static readonly CornerRadius FooterUvhViewCornerRadiusValue = new(FooterChipCornerRadius, 0, 0, FooterChipCornerRadius);
    public static readonly Brush FooterAlertBackgroundBrush = CreateBrush("#FEF2F2");
    public static readonly Brush FooterAlertForegroundBrush = CreateBrush("#EF4444");
    public static readonly CornerRadius FooterUvhCheckCornerRadiusValue = new(0, FooterChipCornerRadius, FooterChipCornerRadius, 0);
    public const double FooterActionGap = 6;
    /// <summary>
    /// Fixed 28-pixel column built from FooterUvhCheckWidth.
    /// </summary>
    public static readonly GridLength FooterUvhCheckColumnWidth = new(FooterUvhCheckWidth);
    public static readonly Thickness FooterSonraTeslimPadding = new(8, 0, 8, 0);
    public static readonly Thickness FooterUvhTextPadding = new(8, 0, 8, 0);
    /// <summary>
    /// Thickness order is left, top, right, bottom: 8 at the sides, 10 above and 6 below.
    /// </summary>
    public static readonly Thickness FooterActionsMargin = new(8, 10, 8, 6);

    public const double ToolbarButtonSize = 27.2;
    public static readonly Brush ToolbarButtonBackgroundBrush = CreateBrush("#FFFFFF");
    public static readonly Brush ToolbarButtonBorderBrush = CreateBrush("#E2E8F0");
    public const double ToolbarCounterPanelHeight = 75.2;
    public static readonly Brush ToolbarPanelBackgroundBrush = CreateBrush("#F8FAFC");
    public const double ToolbarCounterIconSize = 15;
    /// <summary>
    /// #AARRGGBB form: alpha 0x33, about 20% opacity, over the same colour as the unchecked
    /// foreground below.
    /// </summary>
    public static readonly Brush ToolbarBoxUncheckedBorderBrush = CreateBrush("#33737687");
    public static readonly Brush ToolbarBoxUncheckedForegroundBrush = CreateBrush("#737687");
    public static readonly Brush ToolbarBoxCheckedBackgroundBrush = CreateBrush("#ECFDF5");
    public static readonly Brush ToolbarBoxCheckedBorderBrush = CreateBrush("#10B981");
    public static readonly Brush ToolbarBoxCheckedForegroundBrush = CreateBrush("#10B981");
    public static readonly Brush ToolbarCounterInputBrush = CreateBrush("#191C1E");
    public const double ToolbarMinusIconHeight = 2.6;
    public const double ToolbarBoxButtonHeight = 30.6;
    public const double ToolbarBoxIconSize = 10.8;
    public const double ToolbarBoxFontSize = 10;
    public const double ToolbarActionIconSize = 15.9;
    public const double ToolbarActionHitWidth = 39.95;
    public const double ToolbarActionGap = 17;
    public const double ToolbarIconButtonSize = 15.9;
    /// <summary>
    /// Integer bounds for the copy counter, 1 and 99.
    /// </summary>
    public const int ToolbarCopyCountMin = 1;
    public const int ToolbarCopyCountMax = 99;

    public const string DefaultPharmacyHeader = "GallaRa 0 212 XXX XX XX";
    public const string DefaultDoctorName = "ALİ DEMİR";

    public const string FreeLabelDefaultText = "Serbest Etiket Alanı";
    public const string FreeLabelDefaultFontFamily = "Segoe UI";
    /// <summary>
    /// The default size of 14 lies inside the 8 to 72 range given by the two bounds below.
    /// </summary>
    public const double FreeLabelDefaultFontSize = 14;
    public const double FreeLabelFontSizeMin = 8;
    public const double FreeLabelFontSizeMax = 72;
    public static readonly Brush FreeLabelFormatActiveBackgroundBrush = CreateBrush("#E8F0FF");
    public static readonly Brush FreeLabelFormatActiveBorderBrush = CreateBrush("#BFDBFE");
    public static readonly Brush FreeLabelFormatActiveForegroundBrush = CreateBrush("#2563EB");
    public static readonly Brush FreeLabelFormatIdleBorderBrush = CreateBrush("#E2E8F0");
    public static readonly Brush FreeLabelFormatIdleForegroundBrush = CreateBrush("#475569");
    /// <summary>
    /// Same path string as TarifEtiketiPageTokens.IconFosforluKalem, held as a separate constant.
    /// </summary>
    public const string IconLabelEdit = "/Assets/Icons/Labels/Toolbar/FosforluKalem.svg";
    /// <summary>
    /// Same path string as TarifEtiketiPageTokens.IconEtiketleriAltAlta, despite the different
    /// name.
    /// </summary>
    public const string IconLabelCopy = "/Assets/Icons/Labels/Toolbar/EtiketAyarlari.svg";
}
