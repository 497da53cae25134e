/*
 * Supplies the label settings page with fixed layout values: raw numbers and hex strings first,
 * then WPF Thickness, GridLength, CornerRadius and Brush objects built from them once, when the
 * class is first initialized. Most structured values read the numeric constants, so editing a gap
 * or radius also updates the margin or row built from it. The brushes are the exception, noted
 * below. Everything is static, so every element that references a value shares the same instance.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Etiket Ayarları sayfası tasarım token'ları.
/// İkon kutuları ve bileşen tabanı "Yeni Reçete Etiketi" ile aynı;
/// informational spacing / renk farkı bu dosyada tutulur.
/// </summary>
public static class LabelSettingsPageTokens
{
    #region SVG İkon Asset Path'leri

    /// <summary>
    /// Paths are plain strings. Nothing in this class checks that the SVG files exist.
    /// </summary>
    public const string SectionFooterInfoIconPath = "/Assets/Icons/Settings/Label/LabelSectionFooterInfoIcon.svg";
    public const string SectionDesignIconPath = "/Assets/Icons/Settings/Label/LabelSectionDesignIcon.svg";
    public const string SectionPreferencesIconPath = "/Assets/Icons/Settings/Label/LabelSectionPreferencesIcon.svg";

    #endregion

    #region Section / Layout

    public const double PageSectionGap = 32;
    public const double TopCardsGap = 32;
    public const double SectionCardCornerRadius = 14;
    public const double SectionCardPadding = 25;
    public const double SectionPreferencesIconSize = 18;
    public const double SectionHeaderIconGap = 12;
    public const double SectionHeaderIconOpticalOffsetY = 1.5;
    public const double SectionHeaderBottomPadding = 17;
    public const string SectionHeaderBorder = "#ECEEF1";
    public const double SectionTitleFontSize = 18;
    /// <summary>
    /// Also drives SectionHeaderRowHeight, so the header grid row is exactly one title line tall:
    /// 28 px.
    /// </summary>
    public const double SectionTitleLineHeight = 28;
    public const double SectionBodyGap = 24;
    public const double SectionFieldGap = 20;
    public const double PreferenceGroupGap = 24;
    public const double PreferenceGroupInnerGap = 12;
    public const double PreferenceGroupPadding = 16;
    public const double PreferenceGroupCornerRadius = 12;
    public const string PreferenceGroupBackground = "#F2F4F7";
    /// <summary>
    /// The height of 32 equals CompactFieldPadding top and bottom (8 + 8) plus
    /// CompactFieldLineHeight 16, so a single line of text fills the field exactly.
    /// </summary>
    public const double CompactFieldHeight = 32;
    public const double CompactFieldCornerRadius = 8;
    public const double CompactFieldFontSize = 12;
    public const double CompactFieldLineHeight = 16;

    #endregion

    #region Footer — Lot/SKT + Teknik Etiket

    public const double ListToggleRowHeight = 44;
    /// <summary>
    /// With ListToggleRowPadding 12 on top and bottom, a 44 px row leaves 20 px for content and a
    /// 59 px row leaves 35 px.
    /// </summary>
    public const double ListToggleRowTallHeight = 59;
    public const double ListToggleRowPadding = 12;
    public const double ListToggleRowGap = 14;
    public const string ListToggleLabelForeground = "#434656";
    public const string SmartFeatureBadgeForeground = "#0048CE";
    public const double SmartFeatureBadgeFontSize = 10;
    public const double SmartFeatureBadgeLineHeight = 15;
    public const double FooterSectionTopMargin = 16;
    public const double FooterFieldsTopPadding = 25;
    public const double FooterFieldsGap = 24;

    #endregion

    #region Thickness — Layout

    /// <summary>
    /// WPF Thickness takes left, top, right and bottom in that order, so new(0, 20, 0, 0) is a 20
    /// px top margin only. The one-argument form sets all four sides. The 20 here is a literal and
    /// does not come from TopCardsGap.
    /// </summary>
    public static readonly Thickness TopCardsMargin = new(0, 20, 0, 0);
    /// <summary>
    /// A GridLength built from a double is in pixels, so this column is a fixed 32 px gap tied to
    /// TopCardsGap.
    /// </summary>
    public static readonly GridLength TopCardsColumnGapLength = new(TopCardsGap);

    public static readonly Thickness PreferencesSectionMargin = new(0, PageSectionGap, 0, 0);

    public static readonly Thickness SectionCardPaddingThickness = new(SectionCardPadding);

    public static readonly Thickness SectionHeaderIconMargin = new(0, 0, SectionHeaderIconGap, 0);

    public static readonly GridLength SectionHeaderRowHeight = new(SectionTitleLineHeight);

    public static readonly Thickness SectionFieldSpacingMargin = new(0, SectionFieldGap, 0, 0);
    public static readonly Thickness SectionBodySpacingMargin = new(0, SectionBodyGap, 0, 0);
    public static readonly Thickness PreferenceGroupSpacingMargin = new(0, PreferenceGroupGap, 0, 0);
    public static readonly Thickness PreferenceGroupInnerSpacingMargin = new(0, PreferenceGroupInnerGap, 0, 0);

    public static readonly Thickness PreferenceGroupPaddingThickness = new(PreferenceGroupPadding);

    /// <summary>
    /// CompactFieldContentMargin keeps these 12/8 insets on three sides but widens the right to 30,
    /// which reserves 18 extra px at the right edge. CompactFieldChevronMargin places its element 8
    /// px in from that edge.
    /// </summary>
    public static readonly Thickness CompactFieldPadding = new(12, 8, 12, 8);
    public static readonly Thickness CompactFieldContentMargin = new(12, 8, 30, 8);
    public static readonly Thickness CompactFieldChevronMargin = new(0, 0, 8, 0);

    public static readonly Thickness CaptionToFieldMargin = new(0, 8, 0, 0);
    /// <summary>
    /// The phone field gets a 10 px caption gap, 2 px more than the 8 used by CaptionToFieldMargin.
    /// </summary>
    public static readonly Thickness CaptionToPhoneFieldMargin = new(0, 10, 0, 0);
    public static readonly Thickness CompactFieldColumnGap = new(12, 0, 0, 0);
    public static readonly GridLength CompactFieldColumnGapLength = new(12);

    public static readonly Thickness ListToggleRowPaddingThickness = new(ListToggleRowPadding);
    public static readonly Thickness ListToggleRowSpacingMargin = new(0, ListToggleRowGap, 0, 0);

    public static readonly Thickness FooterSectionSpacingMargin = new(0, FooterSectionTopMargin, 0, 0);
    public static readonly Thickness FooterFieldsBorderPadding = new(0, FooterFieldsTopPadding, 0, 0);
    public static readonly GridLength FooterFieldsColumnGapLength = new(FooterFieldsGap);

    #endregion

    #region CornerRadius

    public static readonly CornerRadius SectionCardCornerRadiusValue = new(SectionCardCornerRadius);
    public static readonly CornerRadius PreferenceGroupCornerRadiusValue = new(PreferenceGroupCornerRadius);
    public static readonly CornerRadius CompactFieldCornerRadiusValue = new(CompactFieldCornerRadius);

    #endregion

    #region Brush

    /// <summary>
    /// These hex literals repeat SectionHeaderBorder, PreferenceGroupBackground,
    /// ListToggleLabelForeground and SmartFeatureBadgeForeground rather than reading them. Editing
    /// only the string constant therefore leaves the brush unchanged, so change both together.
    /// </summary>
    public static readonly Brush SectionHeaderBorderBrush = CreateBrush("#ECEEF1");
    public static readonly Brush PreferenceGroupBackgroundBrush = CreateBrush("#F2F4F7");

    public static readonly Brush ListToggleLabelBrush = CreateBrush("#434656");
    public static readonly Brush SmartFeatureBadgeBrush = CreateBrush("#0048CE");

    #endregion

    /// <summary>
    /// Accepts "#RRGGBB" or "#AARRGGBB" through ColorConverter. A malformed string throws during
    /// static initialization, which surfaces as TypeInitializationException on first access to a
    /// static readonly field. The brush is not frozen, so a change made through one element shows
    /// on every element that uses the same static instance.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex) =>
        new((Color)ColorConverter.ConvertFromString(hex));
}
