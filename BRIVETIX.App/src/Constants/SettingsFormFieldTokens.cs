/*
 * Defines the form field look shared by every settings tab: label, description and value type, the
 * 46-high field with 12 rounding, the dropdown chevron and popup, the toggle rows and a three-part
 * number stepper. Thickness and CornerRadius values are built from the constants, so a change to
 * FieldCornerRadius reaches the field, the stepper outline and the dropdown popup together.
 * Several stepper values are literal copies, though, and must be kept in step by hand.
 * MultilineFieldHeight is the one calculation: it adds one value line of height for each line
 * after the first.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Ayarlar forms — tüm sekmelerde paylaşılan etiket/açıklama/alan token'ları.
/// <para>
/// Figma hiyerarşisi (329:4419 Uygulama master):
/// etiket 14/20 #191C1E → 4.5 gap → açıklama 12/16 #434656 → 8 gap → alan 46 + radius 12 padding x=17.
/// Dropdown chevron sağdan 20px, 11px SVG.
/// </para>
/// </summary>
public static class SettingsFormFieldTokens
{
    /// <summary>
    /// Adds one 20 value line per line beyond the first: 3 lines give 46 + 2 × 20 = 86, while 1, 0
    /// or a negative count all give the plain 46, because Math.Max stops the extra lines from going
    /// below zero.
    /// </summary>
    public static double MultilineFieldHeight(int lineCount)
        => FieldHeight + System.Math.Max(0, lineCount - 1) * ValueLineHeight;

    /// <summary>
    /// Label and value text share #191C1E, and descriptions use the lighter #434656.
    /// </summary>
    public const string LabelForeground = "#191C1E";
    public const string DescriptionForeground = "#434656";
    public const string ValueForeground = "#191C1E";

    /// <summary>
    /// Vertical stack: a 20 label line, a 4.5 gap, a 16 description line, an 8 gap, then the 46
    /// field, so a field with a description takes 20 + 4.5 + 16 + 8 + 46 = 94.5.
    /// </summary>
    public const double LabelFontSize = 14;
    public const double LabelLineHeight = 20;
    public const double DescriptionFontSize = 12;
    public const double DescriptionLineHeight = 16;
    public const double DescriptionGap = 4.5;
    public const double ValueFontSize = 14;
    public const double ValueLineHeight = 20;
    public const double LabelToFieldGap = 8;

    public const double FieldHeight = 46;
    public const double FieldCornerRadius = 12;

    /// <summary>Figma 329:4994 — input stroke #C3C5D9 (alfa 77).</summary>
    public static readonly Color FieldBorderColor = Color.FromArgb(77, 0xC3, 0xC5, 0xD9);

    /// <summary>Figma 320:2780 / 329:4433 — focus/aktif <c>blue_lagoon_800</c> #155FFE.</summary>
    public const string FieldFocusBorder = "#155FFE";

    /// <summary>Figma 329:4994 — input zemini #FFFFFF.</summary>
    public const string FieldBackground = "#FFFFFF";

    /// <summary>
    /// The 11 chevron sits 20 in from the right edge, so it spans 20 to 31 from the right;
    /// FieldContentMargin keeps text 38 from the right, which leaves 7 clear before the chevron.
    /// </summary>
    public const double ChevronSize = 11;
    public const double ChevronRightInset = 20;
    public const string ChevronIconPath = "/Assets/Icons/Settings/ChevronDown.svg";

    /// <summary>Figma Arayüz sekmesi — form sütunları arası boş alan (192 − 2×72 = 48).</summary>
    public const double FormColumnGap = 48;

    /// <summary>Figma Arayüz sekmesi — form satırları arası alan.</summary>
    public const double FormRowGap = 32;

    /// <summary>Örn. Kısayol — etiket 20px + gap 4.5 + açıklama 16px.</summary>
    public const double ToggleDescriptionRowHeight = 40;

    /// <summary>Başlıksız toggle — switch/checkbox 20px + text line 16px.</summary>
    public const double ToggleRowHeight = 36;

    /// <summary>Stack gap between toggle rows — Figma y: 1237 → 1288 → 1339.</summary>
    public const double ToggleRowGap = 15;

    /// <summary>Figma toggle group width.</summary>
    public const double ToggleGroupWidth = 453;

    /// <summary>Figma Arayüz form divider.</summary>
    public const string FormDividerColor = "#E6E8EB";

    /// <summary>Dropdown list item text.</summary>
    public const double DropdownItemFontSize = ValueFontSize;

    /// <summary>Figma 329:5076 — item min height 44px.</summary>
    public const double DropdownItemMinHeight = 44;

    /// <summary>Figma 329:5080 — item hover <c>slate-100</c> #F2F4F7.</summary>
    public const string DropdownItemHoverBackground = "#F2F4F7";

    /// <summary>Figma 329:5077 — item selected <c>blue_lagoon_50</c> #EEF4FF.</summary>
    public const string DropdownItemSelectedBackground = "#EEF4FF";

    public const double DropdownMaxHeight = 240;

    /// <summary>Afet <c>Step.tsx w-40 h-[3.125rem]</c> — 160×50.</summary>
    public const double StepperWidth = 160;

    public const double StepperHeight = 50;
    /// <summary>
    /// The 46 input segment is 4 shorter than the 50 stepper.
    /// </summary>
    public const double StepperInputHeight = FieldHeight;

    /// <summary>
    /// 40 + 76 + 44 = 160, which equals StepperWidth; the GridLength fields below repeat these
    /// numbers as literals, so both sets and StepperWidth must change together.
    /// </summary>
    public const double StepperMinusColumnWidth = 40;
    public const double StepperInputColumnWidth = 76;
    public const double StepperPlusColumnWidth = 44;

    public const string StepperButtonBackground = "#F2F4F7";
    public const double StepperButtonFontSize = 16;
    public const string StepperButtonForeground = "#434656";

    public static readonly GridLength StepperMinusColumn = new(40);
    public static readonly GridLength StepperInputColumn = new(76);
    public static readonly GridLength StepperPlusColumn = new(44);

    /// <summary>
    /// The outer stepper rounding follows FieldCornerRadius, while the minus and plus segment radii
    /// below use a literal 12 on their outer corners only.
    /// </summary>
    public static readonly CornerRadius StepperOuterCornerRadiusValue = new(FieldCornerRadius);

    public static readonly CornerRadius StepperMinusSegmentCornerRadius = new(12, 0, 0, 12);
    public static readonly CornerRadius StepperPlusSegmentCornerRadius = new(0, 12, 12, 0);

    /// <summary>
    /// The clip rectangle is the full 160 × 50 stepper box, anchored at the origin.
    /// </summary>
    public static readonly Rect StepperClipRect = new(0, 0, StepperWidth, StepperHeight);

    /// <summary>Afet stepper — bitişik segmentlerde tek 1px iç çizgi.</summary>
    public static readonly Thickness StepperMinusBorderThickness = new(1, 1, 0, 1);

    /// <summary>
    /// Minus drops its right side and plus drops its left side, so at each join the input's own
    /// full border gives a single line instead of a doubled 2px one.
    /// </summary>
    public static readonly Thickness StepperInputBorderThickness = new(1);
    public static readonly Thickness StepperPlusBorderThickness = new(0, 1, 1, 1);

    /// <summary>Figma <c>slate-100</c> — kenar butonları.</summary>
    public static readonly Brush StepperButtonBackgroundBrush = CreateBrush("#F2F4F7");

    /// <summary>Figma #434656 — +/- işareti.</summary>
    public static readonly Brush StepperButtonForegroundBrush = CreateBrush("#434656");

    /// <summary>Figma 329:5076 — dropdown gölgesi.</summary>
    public const double DropdownShadowOpacity = 0.06;

    public const double DropdownShadowBlurRadius = 16;
    public const double DropdownShadowDepth = 2;

    /// <summary>
    /// This colour is fully opaque; its 0.06 strength is stored separately in
    /// DropdownShadowOpacity.
    /// </summary>
    public static readonly Color DropdownShadowColor = Color.FromArgb(255, 12, 31, 65);

    public static readonly Thickness DescriptionMargin = new(0, DescriptionGap, 0, 0);
    public static readonly Thickness LabelToFieldMargin = new(0, LabelToFieldGap, 0, 0);

    public static readonly CornerRadius FieldCornerRadiusValue = new(FieldCornerRadius);
    /// <summary>
    /// Field padding is 17 on the left and 9 on the right, and 13 above and below the 20 value
    /// line, so 13 + 20 + 13 = 46 fills FieldHeight exactly.
    /// </summary>
    public static readonly Thickness FieldPadding = new(17, 13, 9, 13);
    public static readonly Thickness FieldContentMargin = new(17, 0, 38, 0);
    public static readonly Thickness ChevronMargin = new(0, 0, ChevronRightInset, 0);

    public static readonly GridLength FormColumnGapLength = new(FormColumnGap);
    public static readonly GridLength FormRowGapLength = new(FormRowGap);
    public static readonly Brush FormDividerBrush = CreateBrush(FormDividerColor);
    public static readonly Thickness ToggleRowSpacingMargin = new(0, ToggleRowGap, 0, 0);

    /// <summary>Figma 329:5076 — <c>borderRadius 0 0 12 12</c> on dropdown popup.</summary>
    public static readonly CornerRadius DropdownPopupCornerRadiusValue = new(0, 0, FieldCornerRadius, FieldCornerRadius);

    /// <summary>
    /// When open, the field rounds only its top corners and drops its bottom border, and the popup
    /// rounds only its bottom corners and drops its top border, so the two join into one rounded
    /// outline with no double line at the seam.
    /// </summary>
    public static readonly Thickness DropdownPopupBorderThickness = new(1, 0, 1, 1);
    public static readonly CornerRadius FieldCornerRadiusOpenValue = new(FieldCornerRadius, FieldCornerRadius, 0, 0);
    public static readonly Thickness FieldBorderThicknessOpen = new(1, 1, 1, 0);

    /// <summary>Figma 329:5076 — panel p=8.</summary>
    public static readonly Thickness DropdownListPadding = new(8, 4, 8, 6);

    /// <summary>
    /// Items use 17 side padding, the same as the field's text inset, plus a 2 margin inside the
    /// list's own 8 side padding.
    /// </summary>
    public static readonly Thickness DropdownItemPadding = new(17, 12, 17, 12);
    public static readonly Thickness DropdownItemMargin = new(2, 2, 2, 2);

    public static readonly Brush LabelForegroundBrush = CreateBrush(LabelForeground);
    public static readonly Brush DescriptionForegroundBrush = CreateBrush(DescriptionForeground);
    public static readonly Brush ValueForegroundBrush = CreateBrush(ValueForeground);
    /// <summary>
    /// Built directly from FieldBorderColor, whose alpha of 77 of 255 gives about 30% opacity; the
    /// other brushes go through CreateBrush from hex.
    /// </summary>
    public static readonly Brush FieldBorderBrush = new SolidColorBrush(FieldBorderColor);
    public static readonly Brush FieldFocusBorderBrush = CreateBrush(FieldFocusBorder);
    public static readonly Brush FieldBackgroundBrush = CreateBrush(FieldBackground);
    public static readonly Brush DropdownItemHoverBrush = CreateBrush(DropdownItemHoverBackground);
    public static readonly Brush DropdownItemSelectedBrush = CreateBrush(DropdownItemSelectedBackground);

    /// <summary>
    /// Parses the hex into a new SolidColorBrush; a bad string throws during static initialization,
    /// and the whole class then cannot be used.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
        => new((Color)ColorConverter.ConvertFromString(hex));
}
