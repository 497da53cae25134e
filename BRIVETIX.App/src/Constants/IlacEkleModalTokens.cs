/*
 * Defines the add-drug dialog's look: the quick entry bar, the drug table with its header and
 * rows, the autocomplete list, and the period choices. Each colour is written once as a hex
 * string, and its brush is built from that constant, so the two always agree.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

public static class IlacEkleModalTokens
{
    public const string QuickBarBackground = "#F9FBFC";
    public const string QuickBarBorderBottom = "#80E0E3E5";
    public const double QuickFieldHeight = 35;
    /// <summary>
    /// The 37-high table field sits inside a 46-high row, which leaves 9 units of vertical space
    /// around it.
    /// </summary>
    public const double TableFieldHeight = 37;
    public const double TableHeaderHeight = 32;
    public const double QuickFieldCornerRadius = 8;
    public const string QuickFieldBorder = "#E0E3E5";
    public const string QuickFieldPlaceholder = "#99414755";
    public const string AddRowButtonBorder = "#2460E8";
    public const string AddRowButtonForeground = "#004493";
    public const string TableHeaderBackground = "#F9FBFD";
    public const string TableHeaderBorder = "#E0E3E5";
    public const string TableHeaderForeground = "#414755";
    public const double TableHeaderFontSize = 12;
    public const double TableHeaderTracking = 0.6;
    public const double RowHeight = 46;
    public const string RowInputBorder = "#E0E3E5";
    public const string RowEmptyBackground = "#80E0E3E5";
    public const string RowPlaceholder = "#80414755";
    public const double AutocompleteItemMinHeight = 48;
    public const string AutocompleteItemHoverBackground = "#F2F4F7";
    public const string AutocompleteItemSelectedBackground = "#EEF6FF";

    public static readonly Thickness QuickBarPadding = new(32, 20, 32, 21);
    public static readonly CornerRadius QuickFieldCornerRadiusValue = new(QuickFieldCornerRadius);
    /// <summary>
    /// Left padding of 40, against 16 on the right, keeps text clear of anything placed at the
    /// field's left edge.
    /// </summary>
    public static readonly Thickness IconContentPadding = new(40, 0, 16, 0);
    public static readonly Thickness TableFieldPadding = new(8, 0, 8, 0);
    public static readonly Thickness AutocompleteItemPadding = new(12, 0, 12, 0);
    /// <summary>
    /// readonly only fixes the reference: the array elements can still be reassigned, and any
    /// change is seen by every user of the list. The first entry reads "Seçiniz" rather than naming
    /// a period.
    /// </summary>
    public static readonly string[] PeriodOptions = ["Seçiniz", "Günlük", "Saatlik", "Haftalık", "Aylık"];

    public static readonly Brush QuickBarBackgroundBrush = CreateBrush(QuickBarBackground);
    public static readonly Brush QuickBarBorderBottomBrush = CreateBrush(QuickBarBorderBottom);
    public static readonly Brush QuickFieldBorderBrush = CreateBrush(QuickFieldBorder);
    public static readonly Brush AddRowButtonBorderBrush = CreateBrush(AddRowButtonBorder);
    public static readonly Brush AddRowButtonForegroundBrush = CreateBrush(AddRowButtonForeground);
    public static readonly Brush TableHeaderBackgroundBrush = CreateBrush(TableHeaderBackground);
    public static readonly Brush TableHeaderBorderBrush = CreateBrush(TableHeaderBorder);
    public static readonly Brush TableHeaderForegroundBrush = CreateBrush(TableHeaderForeground);
    public static readonly Brush RowInputBorderBrush = CreateBrush(RowInputBorder);
    public static readonly Brush RowEmptyBackgroundBrush = CreateBrush(RowEmptyBackground);
    public static readonly Brush AutocompleteItemHoverBackgroundBrush = CreateBrush(AutocompleteItemHoverBackground);
    public static readonly Brush AutocompleteItemSelectedBackgroundBrush = CreateBrush(AutocompleteItemSelectedBackground);

    /// <summary>
    /// Declared last but still usable above, since the brush fields only read const strings. These
    /// brushes are not frozen.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
        => new((Color)ColorConverter.ConvertFromString(hex));
}
