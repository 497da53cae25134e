/*
 * Provides the icon paths and layout values for the free-size label dialog.
 * SerbestEtiketModalIcons joins file names onto one shared folder path, as const strings or
 * relative Uri objects. SerbestEtiketModalTokens holds the two-panel sizes, the list metrics and
 * frozen brushes for fields, buttons, list items and the footer. ListMaxHeight is worked out from
 * the list constants on every read, and every brush is frozen, so the shared instances cannot be
 * changed.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Etiket Oluştur — serbest boyut barkod modalı (afet <c>BarkodQR/SerbestEtiketModal.tsx</c>, Figma 76:804).
/// </summary>
public static class SerbestEtiketModalIcons
{
    /// <summary>
    /// Shared folder prefix; every icon path below is this prefix plus a file name.
    /// </summary>
    private const string Root = "/Assets/Icons/Labels/TarifEtiketi/SerbestEtiketModal/";

    /// <summary>Sayfa düzenleme arama ikonu (sarı daire + büyüteç).</summary>
    public const string SearchPath = Root + "Search.svg";

    /// <summary>Kaydetme modu aktif — afet <c>SerbestEtiketIcons.overwrite</c> (e4i Arkaplan).</summary>
    public static readonly Uri Save = Icon("Save.svg");

    /// <summary>Kaydetme modu pasif — afet <c>overwriteDisabled</c> (4ut Arkaplan).</summary>
    public static readonly Uri Folder = Icon("Folder.svg");

    public static readonly Uri Plus = Icon("Plus.svg");
    public static readonly Uri Overwrite = Icon("Overwrite.svg");
    public static readonly Uri OverwriteDisabled = Icon("OverwriteDisabled.svg");
    /// <summary>
    /// Points to the same Search.svg as SearchPath, here as a Uri instead of a plain string.
    /// </summary>
    public static readonly Uri Search = Icon("Search.svg");
    public static readonly Uri Delete = Icon("Delete.svg");
    public static readonly Uri Open = Icon("Open.svg");

    /// <summary>Tümünü seç checkbox işareti — afet envanter checkbox check token'ı.</summary>
    public static readonly Uri Check = Icon("Check.svg");

    /// <summary>
    /// Builds a relative Uri and leaves the leading-slash path to be resolved by the element that
    /// loads the icon; a file name that is not in the folder is not detected here.
    /// </summary>
    private static Uri Icon(string fileName) => new(Root + fileName, UriKind.Relative);
}

/// <summary>
/// Etiket Oluştur modalı — serbest boyut barkod (afet <c>px-6 py-5 = 24px</c>, iki panel).
/// Figma 76:804.
/// </summary>
public static class SerbestEtiketModalTokens
{
    /// <summary>
    /// The shell is 760 wide; MinFilterLength and ListVisibleCount are counts rather than sizes.
    /// </summary>
    public const double ShellWidth = 760;
    public const int MinFilterLength = 3;
    public const int ListVisibleCount = 3;

    /// <summary>Afet iki sütun paneli yüksekliği <c>h-[25rem]</c> — 400px.</summary>
    public const double ColumnHeight = 400;

    /// <summary>Afet ana gövde <c>gap-6</c> (24px).</summary>
    public const double ColumnGap = 24;

    /// <summary>Afet <c>rounded-lg</c> (8px).</summary>
    public const double PanelCornerRadius = 8;

    public const double SectionTitleFontSize = 16;
    public const double FieldLabelFontSize = 14;
    public const double FieldHeight = 38;
    public const double FieldCornerRadius = 6;
    public const double ActionButtonCornerRadius = 6;
    /// <summary>
    /// ListItemHeight and ListItemGap feed ListMaxHeight: 3 × 64 + 2 × 6 = 204, worked out again on
    /// each read, so changing either value or ListVisibleCount changes the reserved list height.
    /// </summary>
    public const double ListItemHeight = 64;
    public const double ListItemGap = 6;
    public const double ListItemCornerRadius = 8;
    public const double CheckboxSize = 16;

    /// <summary>Liste birikimli yüksekliği (Figma 57:346). Arama sonucu boş olsa da bu yer ayrılır.</summary>
    public static double ListMaxHeight => ListVisibleCount * ListItemHeight + 2 * ListItemGap;

    /// <summary>
    /// Converts the hex text with ColorConverter into a new brush and freezes it, so any later
    /// attempt to change a shared brush throws instead of recolouring every element that uses it.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        brush.Freeze();
        return brush;
    }

    /// <summary>Afet <c>px-6 py-5 = 24px</c> (0..24 modal gövde, Figma 57:305).</summary>
    public static readonly Brush BodyBackgroundBrush = CreateBrush("#80F8FAFC");

    public static readonly Thickness BodyPadding = new(24);

    public static readonly CornerRadius PanelCornerRadiusValue = new(PanelCornerRadius);
    public static readonly Brush PanelBorderBrush = CreateBrush("#E2E8F0");
    /// <summary>
    /// The left panel has 21 padding on three sides and 20.5 at the top, while the right panel uses
    /// a flat 22.
    /// </summary>
    public static readonly Thickness PanelPadding = new(21, 20.5, 21, 21);
    public static readonly Thickness RightPanelPadding = new(22);
    public static readonly Brush SectionTitleForegroundBrush = CreateBrush("#1E293B");
    public static readonly Brush FieldLabelForegroundBrush = CreateBrush("#334155");

    public static readonly CornerRadius FieldCornerRadiusValue = new(FieldCornerRadius);
    public static readonly Brush FieldBorderBrush = CreateBrush("#CBD5E1");
    public static readonly Brush SearchFieldBackgroundBrush = CreateBrush("#F8FAFC");
    public static readonly Brush PlaceholderForegroundBrush = CreateBrush("#94A3B8");

    /// <summary>
    /// Two blues: #155FFE for the primary button and #0048CE for the open button.
    /// </summary>
    public static readonly Brush PrimaryButtonBackgroundBrush = CreateBrush("#155FFE");
    public static readonly Brush OpenButtonBackgroundBrush = CreateBrush("#0048CE");
    public static readonly CornerRadius ActionButtonCornerRadiusValue = new(ActionButtonCornerRadius);
    public static readonly Thickness PrimaryButtonPadding = new(16, 10, 16, 10);
    /// <summary>
    /// Overwrite button padding is one larger on each side than the primary button's 16 and 10, and
    /// its text has separate enabled and disabled brushes.
    /// </summary>
    public static readonly Thickness OverwriteButtonPadding = new(17, 11, 17, 11);
    public static readonly Brush OverwriteBorderBrush = CreateBrush("#E2E8F0");
    public static readonly Brush OverwriteEnabledForegroundBrush = CreateBrush("#334155");
    public static readonly Brush OverwriteDisabledForegroundBrush = CreateBrush("#94A3B8");
    public static readonly Brush HelperTextForegroundBrush = CreateBrush("#64748B");

    public static readonly Thickness ListItemPadding = new(13);
    public static readonly CornerRadius ListItemCornerRadiusValue = new(ListItemCornerRadius);
    public static readonly Brush ListItemBorderBrush = CreateBrush("#E2E8F0");
    public static readonly Brush ListItemSelectedBorderBrush = CreateBrush("#60A5FA"); // blue-400
    /// <summary>
    /// Eight-digit hex strings are read alpha first: 0x4D = 77 of 255 gives about 0.3 opacity here,
    /// and 0xB3 = 179 gives about 0.7 for the selected date brush.
    /// </summary>
    public static readonly Brush ListItemSelectedBackgroundBrush = CreateBrush("#4DEFF6FF"); // rgba(239,246,255,0.3)
    public static readonly Brush ListItemTitleBrush = CreateBrush("#0F172A");
    public static readonly Brush ListItemTitleSelectedBrush = CreateBrush("#1E3A8A");
    public static readonly Brush ListItemDateBrush = CreateBrush("#64748B");
    public static readonly Brush ListItemDateSelectedBrush = CreateBrush("#B32563EB"); // rgba(37,99,235,0.7)

    /// <summary>
    /// Checkbox border colour, and the fill colour for the selected state.
    /// </summary>
    public static readonly Brush CheckboxBorderBrush = CreateBrush("#CBD5E1");
    public static readonly Brush CheckboxSelectedBackgroundBrush = CreateBrush("#2563EB");

    public static readonly Brush DeleteForegroundBrush = CreateBrush("#DC2626");
    public static readonly Brush SelectAllForegroundBrush = CreateBrush("#475569");

    /// <summary>
    /// Footer padding is 24 at the sides, 17 above and 16 below.
    /// </summary>
    public static readonly Thickness FooterPadding = new(24, 17, 24, 16);
    public static readonly Brush FooterBackgroundBrush = CreateBrush("#F8FAFC");
    public static readonly Brush FooterBorderBrush = CreateBrush("#F1F4F9");
    public static readonly Brush TotalCountForegroundBrush = CreateBrush("#64748B");
}
