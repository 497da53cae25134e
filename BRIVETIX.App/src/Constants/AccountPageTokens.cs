/*
 * Holds the account view's sizes, colours, spacings and icon paths as constants, plus WPF-typed
 * values built from them once when the type initializes. Numbers and hex strings are const, so
 * their values are compiled into the code that uses them. Thickness, CornerRadius, GridLength and
 * Brush values are static readonly fields because those types cannot be const. Each brush is one
 * shared SolidColorBrush that CreateBrush builds from the matching hex constant, so a malformed
 * hex string makes initialization of the whole type fail, not just one brush.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>Ayarlar sayfasındaki Hesabım görünümüne ait UI sözleşme sabitlerini tutar.</summary>
public static class AccountPageTokens
{
    #region Page Layout
    public const string PageBackground = "#FFFFFF";
    public const double SectionVerticalGap = 15d;
    public const double CardCornerRadius = 16d;
    public const double MainGridColumnGap = 32d;
    public const double LicenseColumnWidth = 397d;

    /// <summary>
    /// Thickness order is left, top, right, bottom: 48 px on three sides and 24 px at the bottom.
    /// </summary>
    public static readonly Thickness ContentPadding = new(48, 48, 48, 24);
    /// <summary>
    /// Built from the const above, so the double value and the uniform 16 px CornerRadius cannot
    /// drift apart.
    /// </summary>
    public static readonly CornerRadius CardCornerRadiusValue = new(CardCornerRadius);
    public static readonly Thickness CardPadding = new(24);
    public static readonly Thickness CardOuterMargin = new(0);
    /// <summary>
    /// A GridLength made from a plain number is a fixed pixel width, here 32 px for the gap and 397
    /// px for the license column below, not a star or auto size.
    /// </summary>
    public static readonly GridLength MainGridColumnGapLength = new(MainGridColumnGap);
    public static readonly GridLength LicenseColumnWidthLength = new(LicenseColumnWidth);
    public static readonly Thickness SectionHeaderBottomMargin = new(0, 0, 0, 16);
    #endregion

    #region Typography
    public const double SectionTitleFontSize = 18d;
    public const double SectionTitleLineHeight = 28d;
    public const string SectionTitleForeground = "#191C1E";
    public const double PharmacySectionIconWidth = 17d;
    public const double PharmacySectionIconHeight = 18.846;
    public const double ContactSectionIconWidth = 23d;
    public const double ContactSectionIconHeight = 16.615;

    public const double FieldLabelFontSize = 11d;
    /// <summary>
    /// 16.5 is 1.5 times the 11 px label font size.
    /// </summary>
    public const double FieldLabelLineHeight = 16.5;
    public const string FieldLabelForeground = "#C3C5D9";
    public const string FieldBackground = "#F2F4F7";
    public const string FieldValueForeground = "#191C1E";
    public const double FieldValueFontSize = 14d;
    public const double FieldValueLineHeight = 20d;
    /// <summary>
    /// 40 equals FieldPadding's 10 px top, plus the 20 px value line height, plus 10 px bottom.
    /// </summary>
    public const double FieldMinHeight = 40d;
    public const double TextAreaMinHeight = 100d;
    public const double FieldCornerRadius = 12d;
    public const double FieldVerticalGap = 12d;
    public const double FormColumnGap = 16d;
    public const double SelectChevronSize = 21d;

    public static readonly Thickness SectionHeaderIconMargin = new(0, 0, 8, 0);
    public static readonly Thickness FieldLabelBottomMargin = new(0, 0, 0, 4);
    /// <summary>
    /// Left, top, right, bottom: 16 px at the sides, 10 px at the top and bottom.
    /// </summary>
    public static readonly Thickness FieldPadding = new(16, 10, 16, 10);
    public static readonly CornerRadius FieldCornerRadiusValue = new(FieldCornerRadius);
    public static readonly GridLength FormColumnGapLength = new(FormColumnGap);
    public static readonly Thickness SelectChevronMargin = new(0, 0, 8, 0);

    #endregion

    #region ProfileHeader
    public const double AvatarOuterSize = 80d;
    public const double AvatarBorderThickness = 4d;
    public const string AvatarBorderColor = "#ECEEF1";
    /// <summary>
    /// 72 equals the 80 px outer size minus the 4 px border on each side (80 − 2 × 4), so change
    /// these three values together.
    /// </summary>
    public const double AvatarImageSize = 72d;
    public const string ProfileTitleForeground = "#191C1E";
    public const double ProfileTitleFontSize = 20d;
    public const double ProfileTitleLineHeight = 28d;
    public const string ProfileSubtitleForeground = "#434656";
    public const double ProfileSubtitleFontSize = 14d;
    public const double ProfileSubtitleLineHeight = 20d;
    public const string LicenseBadgeBackground = "#DCFCE7";
    public const string LicenseBadgeBorder = "#BBF7D0";
    public const string LicenseBadgeForeground = "#15803D";
    public const double LicenseBadgeFontSize = 10d;
    public const double LicenseBadgeLineHeight = 15d;
    public const double LicenseBadgeCornerRadius = 6d;
    public const string MetricChipBackground = "#F2F4F7";
    public const double MetricChipCornerRadius = 12d;
    public const string MetricLabelForeground = "#737687";
    public const double MetricLabelFontSize = 10d;
    public const double MetricLabelLineHeight = 15d;
    /// <summary>
    /// The primary and secondary metric values differ only in colour; they share the font size and
    /// line height below.
    /// </summary>
    public const string MetricValuePrimaryForeground = "#0048CE";
    public const string MetricValueSecondaryForeground = "#191C1E";
    public const double MetricValueFontSize = 14d;
    public const double MetricValueLineHeight = 20d;
    public const double AvatarEditButtonSize = 22d;
    public const string AvatarEditButtonBackground = "#155FFE";

    /// <summary>
    /// Wraps the 4 px border as a uniform Thickness for places that take a Thickness rather than a
    /// double.
    /// </summary>
    public static readonly Thickness AvatarBorderThicknessValue = new(AvatarBorderThickness);
    /// <summary>
    /// Only the left edge is non-zero (24 px).
    /// </summary>
    public static readonly Thickness ProfileHeaderGap = new(24, 0, 0, 0);
    public static readonly Thickness ProfileSubtitleTopMargin = new(0, 4, 0, 0);
    public static readonly Thickness LicenseHintTopMargin = new(0, 4, 0, 0);
    /// <summary>
    /// 9 px of horizontal padding and 3 px of vertical padding.
    /// </summary>
    public static readonly Thickness LicenseBadgePadding = new(9, 3, 9, 3);
    public static readonly Thickness LicenseBadgeMargin = new(12, 0, 0, 0);
    public static readonly CornerRadius LicenseBadgeCornerRadiusValue = new(LicenseBadgeCornerRadius);
    public static readonly CornerRadius MetricChipCornerRadiusValue = new(MetricChipCornerRadius);
    public static readonly Thickness MetricChipPadding = new(16, 8, 16, 8);
    /// <summary>
    /// A left-only margin of 16 px.
    /// </summary>
    public static readonly Thickness MetricChipGap = new(16, 0, 0, 0);
    public static readonly Thickness AvatarEditButtonPadding = new(6);
    #endregion

    #region LicenseCard
    /// <summary>
    /// 24 px corners, larger than the 16 px CardCornerRadius used above.
    /// </summary>
    public const double LicenseCardCornerRadius = 24d;
    public const double LicenseTitleFontSize = 18d;
    public const double LicenseTitleLineHeight = 28d;
    public const double LicenseDaysFontSize = 40d;
    /// <summary>
    /// 60 is 1.5 times the 40 px day-count font size.
    /// </summary>
    public const double LicenseDaysLineHeight = 60d;
    public const double LicenseDaysSuffixFontSize = 18d;
    public const double LicenseDaysSuffixLineHeight = 28d;
    public const string LicenseDaysSuffixForeground = "#434656";
    public const double LicenseHintFontSize = 13d;
    public const double LicenseHintLineHeight = 20d;
    public const double LicenseProgressHeight = 8d;
    /// <summary>
    /// A fixed fraction between 0 and 1 (about 12%). Because it is const, it does not follow any
    /// other value in this class.
    /// </summary>
    public const double LicenseProgressFillRatio = 0.1195;
    public const string RenewButtonBackground = "#0048CE";
    public const double RenewButtonFontSize = 16d;
    public const double RenewButtonLineHeight = 24d;
    public const double RenewButtonHeight = 56d;
    public const double RenewButtonCornerRadius = 16d;

    public static readonly CornerRadius LicenseCardCornerRadiusValue = new(LicenseCardCornerRadius);
    /// <summary>
    /// Uniform 32 px padding, wider than the 24 px CardPadding.
    /// </summary>
    public static readonly Thickness LicenseCardPadding = new(32);
    /// <summary>
    /// All zeros, which is the same as a default Thickness.
    /// </summary>
    public static readonly Thickness LicenseDaysBlockTopMargin = new(0, 0, 0, 0);
    public static readonly Thickness LicenseProgressTopMargin = new(0, 16, 0, 0);
    public static readonly Thickness LicenseButtonTopMargin = new(0, 22, 0, 0);
    public static readonly CornerRadius RenewButtonCornerRadiusValue = new(RenewButtonCornerRadius);
    #endregion

    #region ImageResources
    /// <summary>
    /// Root-relative paths kept as strings. No Uri is built here, so a mistyped path only shows up
    /// where the string is resolved.
    /// </summary>
    public const string PharmacySectionIconPath = "/Assets/Icons/Account/AccountPharmacySectionIcon.svg";
    public const string ContactSectionIconPath = "/Assets/Icons/Account/AccountContactSectionIcon.svg";
    public const string AvatarEditIconPath = "/Assets/Icons/Account/AccountAvatarEditIcon.svg";
    public const string SelectChevronIconPath = "/Assets/Icons/Account/AccountSelectChevronIcon.svg";
    public const string ProfileAvatarImagePath = "/Assets/Icons/Account/AccountProfileAvatar.png";
    #endregion

    #region Brushes
    /// <summary>
    /// Each brush is built once from the hex constant with the matching name. All users share the
    /// instance, so changing its Color at runtime would recolour every element that uses it.
    /// </summary>
    public static readonly Brush PageBackgroundBrush = CreateBrush(PageBackground);
    public static readonly Brush SectionTitleForegroundBrush = CreateBrush(SectionTitleForeground);
    public static readonly Brush FieldLabelForegroundBrush = CreateBrush(FieldLabelForeground);
    public static readonly Brush FieldBackgroundBrush = CreateBrush(FieldBackground);
    public static readonly Brush FieldValueForegroundBrush = CreateBrush(FieldValueForeground);
    public static readonly Brush AvatarBorderBrush = CreateBrush(AvatarBorderColor);
    public static readonly Brush ProfileTitleForegroundBrush = CreateBrush(ProfileTitleForeground);
    public static readonly Brush ProfileSubtitleForegroundBrush = CreateBrush(ProfileSubtitleForeground);
    public static readonly Brush LicenseBadgeBackgroundBrush = CreateBrush(LicenseBadgeBackground);
    public static readonly Brush LicenseBadgeBorderBrush = CreateBrush(LicenseBadgeBorder);
    public static readonly Brush LicenseBadgeForegroundBrush = CreateBrush(LicenseBadgeForeground);
    public static readonly Brush MetricChipBackgroundBrush = CreateBrush(MetricChipBackground);
    public static readonly Brush MetricLabelForegroundBrush = CreateBrush(MetricLabelForeground);
    public static readonly Brush MetricValuePrimaryForegroundBrush = CreateBrush(MetricValuePrimaryForeground);
    public static readonly Brush MetricValueSecondaryForegroundBrush = CreateBrush(MetricValueSecondaryForeground);
    public static readonly Brush AvatarEditButtonBackgroundBrush = CreateBrush(AvatarEditButtonBackground);
    public static readonly Brush LicenseDaysSuffixForegroundBrush = CreateBrush(LicenseDaysSuffixForeground);
    public static readonly Brush RenewButtonBackgroundBrush = CreateBrush(RenewButtonBackground);
    #endregion

    private static SolidColorBrush CreateBrush(string hex)
    {
        // ConvertFromString returns object, hence the cast to Color; it throws on text it cannot
        // parse as a colour.
        return new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
    }
}
