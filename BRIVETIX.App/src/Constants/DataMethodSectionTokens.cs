/*
 * Holds the design values for the settings screen's data-method section. These cover the SVG icon
 * paths, the segmented switch, the gradient add button and the selected-applications box. Plain
 * numbers and hex strings are consts. The Thickness, CornerRadius, Color and brush fields are
 * static readonly and are built from those consts when the class is first used. Static field
 * initialisers run top to bottom, which matters wherever one field reads another field that is not
 * a const.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

public static class DataMethodSectionTokens
{
    public const string SectionIconPath = "/Assets/Icons/Settings/DataMethodGridIcon.svg";
    public const string AddButtonIconPath = "/Assets/Icons/Settings/AddApplicationButtonIcon.svg";

    public const double SectionTitleFontSize = 18;
    public const double SectionTitleLineHeight = 28;
    public const string SectionSubtitleForeground = "#434656";

    public const double SegmentBarWidth = 301;
    public const double SegmentBarHeight = 48;
    public const double SegmentCornerRadius = 16;
    public const double SegmentItemCornerRadius = 12;
    public const string SegmentTrackBackground = "#F2F4F7";
    public const string SegmentInactiveForeground = "#434656";
    public const string SegmentActiveForeground = "#0048CE";

    public const double AddButtonHeight = 40;
    public const double AddButtonCornerRadius = 12;
    public const double AddButtonMinWidth = 215;
    public const string GradientStart = "#155FFE";
    public const string GradientEnd = "#3A7BFF";

    public const double Method2PanelTopMargin = 24;
    public const string SelectedAppsHeadingForeground = "#737687";
    public const double SelectedAppsHeadingFontSize = 12;
    public const double SelectedAppsHeadingLineHeight = 16;
    public const double SelectedAppsHeadingLetterSpacing = 0.6;

    public const double SelectedAppsBoxMinHeight = 160;
    public const double SelectedAppsBoxCornerRadius = 12;
    public const double SelectedAppsBodyLineHeight = 22.75;
    public const string SelectedAppsFooterForeground = "#737687";
    public const double SelectedAppsFooterFontSize = 10;
    public const string SelectedAppsFooterDot = "#0048CE";
    public const double SelectedAppsFooterDotSize = 6;

    /// <summary>
    /// Thickness takes left, top, right and bottom in that order, so only the top edge gets the 24
    /// margin.
    /// </summary>
    public static readonly Thickness Method2PanelTopMarginThickness = new(0, Method2PanelTopMargin, 0, 0);
    public static readonly Thickness SelectedAppsHeadingMargin = new(0, 0, 0, 8.5);
    /// <summary>
    /// Uses the same RGB as SegmentTrackBackground, with alpha 0x4D (77 of 255), which is about 30%
    /// opaque.
    /// </summary>
    public static readonly Color SelectedAppsBoxBackgroundColor =
        Color.FromArgb(0x4D, 0xF2, 0xF4, 0xF7);
    public static readonly Thickness SelectedAppsBoxPadding = new(25, 23.75, 25, 20);
    public static readonly Thickness SelectedAppsBodyMargin = new(0, 0, 0, 24);

    /// <summary>
    /// The brushes below are unfrozen, and one instance is shared by every user, so changing a
    /// property on one changes it everywhere.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex) => new((Color)ColorConverter.ConvertFromString(hex));

    public static readonly Brush SectionSubtitleBrush = CreateBrush(SectionSubtitleForeground);
    public static readonly Brush SegmentTrackBrush = CreateBrush(SegmentTrackBackground);
    public static readonly Brush SegmentInactiveBrush = CreateBrush(SegmentInactiveForeground);
    public static readonly Brush SegmentActiveBrush = CreateBrush(SegmentActiveForeground);
    public static readonly Brush SelectedAppsHeadingBrush = CreateBrush(SelectedAppsHeadingForeground);
    /// <summary>
    /// Reads SelectedAppsBoxBackgroundColor, so that field must stay declared above this one. If it
    /// were moved below, it would still hold the default Color, which is fully transparent, when
    /// this line runs.
    /// </summary>
    public static readonly Brush SelectedAppsBoxBackgroundBrush = new SolidColorBrush(SelectedAppsBoxBackgroundColor);
    public static readonly Brush SelectedAppsFooterBrush = CreateBrush(SelectedAppsFooterForeground);
    public static readonly Brush SelectedAppsFooterDotBrush = CreateBrush(SelectedAppsFooterDot);

    /// <summary>
    /// Each of these rounds all four corners by its const, for example 16 for the segment bar.
    /// </summary>
    public static readonly CornerRadius SegmentCornerRadiusValue = new(SegmentCornerRadius);
    public static readonly CornerRadius SelectedAppsBoxCornerRadiusValue = new(SelectedAppsBoxCornerRadius);
    public static readonly CornerRadius AddButtonCornerRadiusValue = new(AddButtonCornerRadius);

    /// <summary>
    /// The third argument is the gradient angle in degrees: 0 runs left to right and 90 runs top to
    /// bottom, so 134.56 lays the two blues along a diagonal. A malformed hex string in either stop
    /// throws during static initialisation.
    /// </summary>
    public static readonly LinearGradientBrush AddButtonGradientBrush = new(
        (Color)ColorConverter.ConvertFromString(GradientStart),
        (Color)ColorConverter.ConvertFromString(GradientEnd),
        134.56);
}
