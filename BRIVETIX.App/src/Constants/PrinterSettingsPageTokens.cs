/*
 * Holds the fixed sizes, spacing, corner radii, hex colours and asset paths for the printer
 * settings tab, from the page margin down to the device-type radio badges. Numeric values are
 * const doubles, and the static readonly Thickness, CornerRadius and GridLength values are built
 * from those constants so markup can bind the layout type directly. Each hex colour used in a
 * brush gets one SolidColorBrush, created when the class is first used, through the private
 * CreateBrush helper at the end. Because all brushes are built in the static initializer, a single
 * unparseable colour string makes ColorConverter throw and the whole class fails to initialize.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Settings → Yazıcı sekmesi görsel token'ları.
/// </summary>
public static class PrinterSettingsPageTokens
{
    /// <summary>Afet ikoları — Bağlantı bölüm başlığı (profil resmiyle aynı).</summary>
    public const string SectionConnectionIconPath = "/Assets/Icons/Settings/Printer/PrinterSectionConnectionIcon.png";

    /// <summary>Afet ikoları — Terminaller bölüm başlığı.</summary>
    public const string SectionTerminalsIconPath = "/Assets/Icons/Settings/Printer/PrinterSectionTerminalsIcon.png";

    /// <summary>Afet ilk ekran ikonu — Yazıcı sistemi bölüm başlığı.</summary>
    public const string SectionSystemIconPath = "/Assets/Icons/Settings/Printer/PrinterSectionSystemIcon.svg";

    /// <summary>Afet ilk ekran ikonu — Yazıcı Yapılandırma bölüm başlığı.</summary>
    public const string SectionPrinterConfigIconPath = "/Assets/Icons/Settings/Printer/PrinterSectionPrinterConfigIcon.svg";

    /// <summary>Afet ilk ekran ikonu — Etiket Yapılandırma bölüm başlığı.</summary>
    public const string SectionLabelConfigIconPath = "/Assets/Icons/Settings/Printer/PrinterSectionLabelConfigIcon.svg";

    /// <summary>Afet — Terminaller toolbar Yenile.</summary>
    public const string ToolbarRefreshIconPath = "/Assets/Icons/Settings/Printer/PrinterToolbarRefreshIcon.png";

    /// <summary>Afet — Terminaller toolbar Ekle (test et + kaydet).</summary>
    public const string ToolbarAddIconPath = "/Assets/Icons/Settings/Printer/PrinterToolbarAddIcon.png";

    /// <summary>Afet ilk ekran ikonu — Terminal listesi boş; kaydedilmiş yazıcı yok.</summary>
    public const string EmptyTerminalsIconPath = "/Assets/Icons/Settings/Printer/PrinterEmptyTerminalsIcon.svg";

    /// <summary>Seçili Cihaz Tipi radio check.</summary>
    public const string DeviceTypeRadioCheckIconPath = "/Assets/Icons/Settings/Printer/DeviceTypeRadioCheckIcon.svg";

    /// <summary>
    /// PageTopMargin and ColumnGap are declared below, but as const values they are fixed at
    /// compile time, so using them before their declaration is valid; only static readonly fields
    /// depend on their order in the file.
    /// </summary>
    public static readonly Thickness PageContentMargin = new(0, PageTopMargin, 0, 0);
    public static readonly GridLength ColumnGapLength = new(ColumnGap);

    public const double PageTopMargin = 20;
    public const double ColumnGap = 32;

    /// <summary>
    /// CardPaddingThickness applies 24 to all four sides, and CardCornerRadiusValue rounds all four
    /// corners by 16.
    /// </summary>
    public static readonly Thickness CardPaddingThickness = new(CardPadding);
    public static readonly CornerRadius CardCornerRadiusValue = new(CardCornerRadius);

    public const double CardCornerRadius = 16;
    public const double CardPadding = 24;
    public const double CardSectionGap = 32;

    /// <summary>
    /// Top-only margin, so the 32 section gap is added above the element it is set on and never
    /// below it.
    /// </summary>
    public static readonly Thickness CardSectionSpacingMargin = new(0, CardSectionGap, 0, 0);

    /// <summary>
    /// The icon sits left of its title, separated by SectionHeaderIconGap, and icon sizes differ
    /// per section: the 18.333 connection icon fills the 18.333 row, while the 16.667 default icon
    /// leaves about 1.67 of slack.
    /// </summary>
    public const double SectionHeaderIconGap = 8;
    public const double SectionHeaderIconOpticalOffsetY = 0;
    public const double SectionHeaderRowHeight = 18.333;
    public const double SectionHeaderTitleLineHeight = 16;
    public const double SectionHeaderIconSizeConnection = 18.333;
    public const double SectionHeaderIconSizeDefault = 16.667;
    public const double SectionHeaderIconSizeTerminals = 16.667;
    /// <summary>
    /// The first pair and the Display pair both have a 5:4 ratio (16.667 / 13.333 ≈ 1.25 and 20 /
    /// 16 = 1.25), so scaling one to the other does not distort the icon.
    /// </summary>
    public const double TerminalsHeaderIconWidth = 16.667;
    public const double TerminalsHeaderIconHeight = 13.333;
    public const double TerminalsHeaderIconDisplayWidth = 20;
    public const double TerminalsHeaderIconDisplayHeight = 16;
    /// <summary>
    /// A 26 icon with 6 padding on each side needs 26 + 2 × 6 = 38, which is below the 40 minimum,
    /// so TerminalsToolbarButtonMinSize decides the button size; the 26 × 22 refresh icon needs 38
    /// × 34 and is likewise raised to 40 × 40.
    /// </summary>
    public const double TerminalsToolbarButtonPadding = 6;
    public const double TerminalsToolbarButtonMinSize = 40;
    public const double TerminalsToolbarRefreshIconWidth = 26;
    public const double TerminalsToolbarRefreshIconHeight = 22;
    public const double TerminalsToolbarPlayIconSize = 26;
    public const double TerminalsToolbarButtonGap = 8;
    public const double SectionHeaderIconSizePrinter = 17.417;
    public const double SectionHeaderIconSizeLabel = 16.667;

    /// <summary>
    /// Right-only margin, so the gap falls between the icon and the title after it and not before
    /// the icon.
    /// </summary>
    public static readonly Thickness SectionHeaderIconMargin = new(0, 0, SectionHeaderIconGap, 0);

    /// <summary>
    /// These radii split the 16 card rounding between a piece with only its top corners rounded and
    /// a piece with only its bottom corners rounded, so stacked they read as one card; the literal
    /// 16 has to follow CardCornerRadius if that changes.
    /// </summary>
    public static readonly CornerRadius TerminalsCardTopCornerRadiusValue = new(16, 16, 0, 0);
    public static readonly CornerRadius TerminalsCardBottomCornerRadiusValue = new(0, 0, 16, 16);
    public static readonly Thickness TerminalsToolbarButtonPaddingThickness = new(TerminalsToolbarButtonPadding);
    /// <summary>
    /// Left-only margin of 8 that separates a toolbar button from the element before it.
    /// </summary>
    public static readonly Thickness TerminalsToolbarButtonSpacingMargin = new(TerminalsToolbarButtonGap, 0, 0, 0);

    public const double InnerSectionGap = 24;
    public const double FieldGap = 16;

    /// <summary>
    /// Top-only margins give 24 between inner sections and 16 between fields, and
    /// FieldColumnGapLength reuses the 16 as the width of a spacer column between side-by-side
    /// fields.
    /// </summary>
    public static readonly Thickness InnerSectionSpacingMargin = new(0, InnerSectionGap, 0, 0);
    public static readonly Thickness FieldSpacingMargin = new(0, FieldGap, 0, 0);
    public static readonly GridLength FieldColumnGapLength = new(FieldGap);

    /// <summary>Figma node 435:24525 — Cihaz Bilgileri bölümü arka plan tintı (#f2f4f7 76%).</summary>
    public const string MutedPanelBackground = "#F2F4F7";

    /// <summary>Figma node 435:24525 — Cihaz Bilgileri border (#c3c5d9 16%).</summary>
    public const string MutedPanelBorder = "#29C3C5D9";

    /// <summary>
    /// Muted panels use 12 rounding and 17 padding on every side.
    /// </summary>
    public const double MutedPanelCornerRadius = 12;
    public const double MutedPanelPadding = 17;

    public static readonly Thickness MutedPanelPaddingThickness = new(MutedPanelPadding);
    public static readonly CornerRadius MutedPanelCornerRadiusValue = new(MutedPanelCornerRadius);

    /// <summary>
    /// Device-type cards are 58 high with 12 rounding, and the 12 gap is also turned into a fixed
    /// grid column between cards; the #C3C5D9 card border is the same colour as the unselected
    /// radio ring.
    /// </summary>
    public const double DeviceTypeCardHeight = 58;
    public const double DeviceTypeCardCornerRadius = 12;
    public const string DeviceTypeCardBorder = "#C3C5D9";
    public const double DeviceTypeCardGap = 12;

    public static readonly GridLength DeviceTypeCardGapLength = new(DeviceTypeCardGap);
    public static readonly CornerRadius DeviceTypeCardCornerRadiusValue = new(DeviceTypeCardCornerRadius);

    /// <summary>Cihaz Tipi radiosunda seçili daire (#0048CE, 2px border).</summary>
    public const string DeviceTypeRadioSelectedFill = "#0048CE";

    /// <summary>Cihaz Tipi radiosunda seçili olmayan daire (#C3C5D9).</summary>
    public const string DeviceTypeRadioUnselectedBorder = "#C3C5D9";

    /// <summary>Afet — İstemci Adi / Sunucu Adi caption ile input flex gap-2.</summary>
    public const double CaptionToFieldGap = 8;

    /// <summary>Afet — İstemci test kartında input ile hint arası gap-2.</summary>
    public const double HintToFieldGap = 8;

    /// <summary>Afet — muted tint input min-height 46px (py 13, border dahil).</summary>
    public const double ClientHostInputMinHeight = 46;

    /// <summary>Cihaz Tipi radio dış daire (Güncel=Afet 18px).</summary>
    public const double DeviceTypeRadioSelectedOuterSize = 18;

    /// <summary>
    /// The selected radio is an 18 outer circle with a 2 border around an 8 inner dot, leaving (18
    /// − 2 × 2 − 8) / 2 = 3 of space between ring and dot on each side; the unselected state is a
    /// plain 16 circle.
    /// </summary>
    public const double DeviceTypeRadioSelectedBorderThickness = 2;

    /// <summary>Cihaz tipi seçili rozet iç nokta (Afet EtiketTipi1 g182) 8px.</summary>
    public const double DeviceTypeRadioSelectedInnerSize = 8;

    /// <summary>Cihaz tipi seçili olmayan daire (Afet EtiketTipi2–4) 16px.</summary>
    public const double DeviceTypeRadioUnselectedSize = 16;

    /// <summary>
    /// Top-only margin carrying CaptionToFieldGap, so the field sits 8 below its caption.
    /// </summary>
    public static readonly Thickness CaptionToFieldMargin = new(0, CaptionToFieldGap, 0, 0);

    /// <summary>Afet — TEST/KAYDET satırı muted tint blok altında gap-2 (8px).</summary>
    public static readonly Thickness ClientPanelButtonGap = new(0, 8, 0, 0);

    /// <summary>
    /// Padding for the 46-high client and host inputs, with 17 at the sides and top and bottom
    /// differing by one (12 and 13).
    /// </summary>
    public static readonly Thickness ClientHostInputPadding = new(17, 12, 17, 13);

    /// <summary>Salt-okunur alan arka planı (#f2f4f7).</summary>
    public const string ReadOnlyFieldBackground = "#F2F4F7";

    /// <summary>Salt-okunur alan metin rengi (slate-600).</summary>
    public const string ReadOnlyFieldForeground = "#475569";

    /// <summary>
    /// Read-only values use 12 text on a 16 line, and their labels use 10 text on a 15 line with
    /// 0.5 letter spacing.
    /// </summary>
    public const double ReadOnlyFieldFontSize = 12;
    public const double ReadOnlyFieldLineHeight = 16;
    public const double ReadOnlyLabelFontSize = 10;
    public const double ReadOnlyLabelLineHeight = 15;
    public const double ReadOnlyLabelTracking = 0.5;

    /// <summary>
    /// With 10 above and below a 16 line, a single-line read-only field is 10 + 16 + 10 = 36 high
    /// before any border.
    /// </summary>
    public static readonly Thickness ReadOnlyFieldPadding = new(16, 10, 16, 10);
    public static readonly CornerRadius ReadOnlyFieldCornerRadiusValue = new(12);

    /// <summary>Muted input BG (#f2f4f7).</summary>
    public const string MutedInputBackground = "#F2F4F7";

    /// <summary>
    /// Minimum height of the muted inputs; MutedInputPadding adds 10 above and below the text
    /// inside that height.
    /// </summary>
    public const double MutedInputMinHeight = 46;

    /// <summary>Hint text (slate-500).</summary>
    public const string HintForeground = "#64748B";

    /// <summary>
    /// Hint text is 11 on a 16.5 line, which is 1.5 times the font size.
    /// </summary>
    public const double HintFontSize = 11;
    public const double HintLineHeight = 16.5;

    public static readonly Thickness MutedInputPadding = new(16, 10, 16, 10);
    public static readonly CornerRadius MutedInputCornerRadiusValue = new(12);

    /// <summary>Console Sil / Delete None — Figma node 458:14685 #e0e3e6.</summary>
    public const string ClientTestButtonBackground = "#E0E3E6";

    /// <summary>Console Ekle / Save Settings — Figma node 458:14686 #0048ce.</summary>
    public const string ClientSaveButtonBackground = "#0048CE";

    /// <summary>
    /// The client TEST and SAVE buttons are 36 high with 12 rounding.
    /// </summary>
    public const double ClientButtonCornerRadius = 12;
    public const double ClientButtonHeight = 36;

    public static readonly CornerRadius ClientButtonCornerRadiusValue = new(ClientButtonCornerRadius);

    /// <summary>Console Terminaller header — #f2f4f7 76% + #c3c5d9 5% border.</summary>
    public const string TerminalsHeaderBackground = "#F2F4F7";

    /// <summary>Console Terminaller header border — #c3c5d9 5%.</summary>
    public const string TerminalsHeaderBorder = "#0DC3C5D9";

    /// <summary>Console Terminaller liste min yüksekliği (Figma node 437:25118).</summary>
    public const double TerminalsEmptyHeight = 140;

    /// <summary>Console boş terminal metni — #94a3b8.</summary>
    public const string TerminalsEmptyForeground = "#94A3B8";

    /// <summary>
    /// Terminal header padding: 24 at the sides, 10 above and 11 below.
    /// </summary>
    public static readonly Thickness TerminalsHeaderPadding = new(24, 10, 24, 11);

    /// <summary>
    /// These brushes are made once, in this order, during static initialization, so the hex
    /// constant and its brush always carry the same colour.
    /// </summary>
    public static readonly Brush MutedPanelBackgroundBrush = CreateBrush(MutedPanelBackground);
    public static readonly Brush ReadOnlyFieldBackgroundBrush = CreateBrush(ReadOnlyFieldBackground);
    public static readonly Brush ReadOnlyFieldForegroundBrush = CreateBrush(ReadOnlyFieldForeground);
    public static readonly Brush MutedInputBackgroundBrush = CreateBrush(MutedInputBackground);
    public static readonly Brush HintForegroundBrush = CreateBrush(HintForeground);
    public static readonly Brush ClientTestButtonBackgroundBrush = CreateBrush(ClientTestButtonBackground);
    public static readonly Brush ClientSaveButtonBackgroundBrush = CreateBrush(ClientSaveButtonBackground);
    public static readonly Brush TerminalsHeaderBackgroundBrush = CreateBrush(TerminalsHeaderBackground);
    public static readonly Brush TerminalsEmptyForegroundBrush = CreateBrush(TerminalsEmptyForeground);
    public static readonly Brush DeviceTypeRadioSelectedBrush = CreateBrush(DeviceTypeRadioSelectedFill);
    public static readonly Brush DeviceTypeCardBorderBrush = CreateBrush(DeviceTypeCardBorder);
    public static readonly Brush DeviceTypeRadioUnselectedBorderBrush = CreateBrush(DeviceTypeRadioUnselectedBorder);

    /// <summary>
    /// Parses the hex text with WPF's ColorConverter, which throws on text it cannot parse, and
    /// wraps the colour in a new SolidColorBrush.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
        => new((Color)ColorConverter.ConvertFromString(hex));
}
