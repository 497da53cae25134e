/*
 * Defines the shared brushes, paddings and sizes for the recipe-label customisation dialog, so
 * every part of that dialog draws from one palette. Every brush is built once during static
 * initialisation through one helper that parses a hex string and freezes the result.
 */
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>Kendi Tarif Etiketimi modalı — BRIVETIX Design Library (752px shell, 486px body).</summary>
public static class TarifOzellestirmeModalTokens
{
    public const double ShellWidth = 752;
    public const double BodyMaxHeight = 486;

    /// <summary>
    /// Accepts '#RRGGBB' or '#AARRGGBB'; a malformed string throws during static initialisation,
    /// which surfaces as a TypeInitializationException on the first use of the class.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = new SolidColorBrush(
            (Color)ColorConverter.ConvertFromString(hex));
        // Freezing makes the brush immutable and usable from any thread, which matters because
        // each static instance is shared by every element that uses it.
        brush.Freeze();
        return brush;
    }

    /// <summary>
    /// Thickness order is left, top, right, bottom: 24 at the sides, 17 at the top and 24 at the
    /// bottom.
    /// </summary>
    public static readonly System.Windows.Thickness BodyPadding = new(24, 17, 24, 24);

    public static readonly Brush DrugInfoBackgroundBrush = CreateBrush("#F2F4F6");
    public static readonly Brush DrugIconBackgroundBrush = CreateBrush("#D8E2FF");
    public static readonly Brush PrimaryTextBrush = CreateBrush("#191C1E");
    public static readonly Brush SecondaryTextBrush = CreateBrush("#414755");
    public static readonly Brush PrimaryBlueBrush = CreateBrush("#0073FD");

    /// <summary>
    /// An eight-digit hex value puts alpha first: 4D is 77 of 255, about 30% opacity over the
    /// light-blue base.
    /// </summary>
    public static readonly Brush SelectedBackgroundBrush = CreateBrush("#4DD8E2FF");
    public static readonly Brush SelectedBorderBrush = CreateBrush("#0058BC");
    public static readonly Brush SelectedTextBrush = CreateBrush("#004493");

    public static readonly Brush DefaultBorderBrush = CreateBrush("#4DC1C6D7");
    public static readonly Brush WarningBackgroundBrush = CreateBrush("#4DFFDBCC");
    public static readonly Brush WarningBorderBrush = CreateBrush("#80FFB595");
    public static readonly Brush WarningTextBrush = CreateBrush("#351000");

    public static readonly Brush TextAreaBorderBrush = CreateBrush("#E0E3E5");
    public static readonly Brush PlaceholderBrush = CreateBrush("#414755");
    public static readonly Brush CounterBrush = CreateBrush("#717786");

    public static readonly Brush ScopeBackgroundBrush = CreateBrush("#F2F4F6");
    public static readonly Brush ScopeSelectedTextBrush = CreateBrush("#0058BC");

    public static readonly System.Windows.Thickness CompactFooterPadding = new(24, 17, 24, 16);

    public static readonly Brush PersonalRecipeBackgroundBrush = CreateBrush("#FFFBE6");
    public static readonly Brush PersonalRecipeBorderBrush = CreateBrush("#FFE58F");
    public static readonly Brush PersonalRecipeForegroundBrush = CreateBrush("#B78100");
    public static readonly System.Windows.Thickness PersonalRecipePadding = new(9, 4.5, 9, 5.5);
}
