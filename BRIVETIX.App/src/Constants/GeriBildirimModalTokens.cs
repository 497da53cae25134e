// BRIVETIX.Desktop/Constants/GeriBildirimModalTokens.cs
// "Geri bildirimde bulun" modal için centralize token kümesi
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// <c>TarifEtiketiLayout.GeriBildirimModalCard</c>'ın görsel değerleri.
/// </summary>
public static class GeriBildirimModalTokens
{
    /// <summary>Modal genişliği (DesignWidth).</summary>
    public const double ShellWidth = 824d;

    /// <summary>Section'lar arası boşluk (<c>SpacingLarge</c>).</summary>
    public const double SectionGap = 32d;

    /// <summary>Section içindeki başlık → grid boşluğu (<c>SpacingMedium</c>).</summary>
    public const double TypeSectionInnerGap = 16d;

    /// <summary>Açıklama section içindeki başlık → textbox boşluğu (<c>SpacingSmall</c>).</summary>
    public const double DescriptionSectionInnerGap = 8d;

    /// <summary>Section başlık metninin boyutu.</summary>
    public const double SectionHeadingFontSize = 14d;

    /// <summary>Tip şıkları arası kolon boşluğu.</summary>
    public const double TypeGridColumnGap = 12d;

    /// <summary>Tip şıkları arası satır boşluğu.</summary>
    public const double TypeGridRowGap = 12d;

    /// <summary>Tip şıkı köşe yarıçapı (8 = <c>RadiusLG</c>).</summary>
    public const double TypeOptionCornerRadius = 8d;

    /// <summary>Checkbox + label arası boşluk (7).</summary>
    public const double TypeOptionCheckboxGap = 7d;

    /// <summary>Checkbox kutusu (20x20).</summary>
    public const double CheckboxSize = 20d;

    /// <summary>Checkbox seçili boyut (22x22).</summary>
    public const double CheckboxSelectedSize = 22d;

    /// <summary>Checkbox kutusu köşe yarıçapı (4).</summary>
    public const double CheckboxCornerRadius = 4d;

    /// <summary>Tip şıkları metin boyutu.</summary>
    public const double TypeOptionFontSize = 14d;

    /// <summary>Açıklama TextBox yüksekliği.</summary>
    public const double DescriptionHeight = 189d;

    /// <summary>Açıklama TextBox köşe yarıçapı (<c>RadiusLG</c> = 8px).</summary>
    public const double DescriptionCornerRadius = 8d;

    /// <summary>Açıklama metni boyutu.</summary>
    public const double DescriptionFontSize = 14d;

    /// <summary>Modal dış padding (32px).</summary>
    public static readonly Thickness BodyPadding = new(
        left: 32, top: 32, right: 32, bottom: 32);

    /// <summary>Alan başlığı rengi (#191C1E).</summary>
    public static readonly Brush SectionHeadingForegroundBrush =
        CreateBrush("#191C1E");

    /// <summary>Tip şıkı köşe yarıçapı (<c>RadiusLG</c>).</summary>
    public static readonly CornerRadius TypeOptionCornerRadiusValue = new(TypeOptionCornerRadius);

    /// <summary>Tip şıkı padding (17px yatay, 13px dikey iç boşluk).</summary>
    public static readonly Thickness TypeOptionPadding = new(17d, 13d, 17d, 13d);

    /// <summary>Tip şıkı seçili arka planı (#F2F8FF).</summary>
    public static readonly Brush TypeOptionSelectedBackgroundBrush =
        CreateBrush("#F2F8FF");

    /// <summary>Tip şıkı seçili kenarlık — %50 alpha #0058BC.</summary>
    public static readonly Brush TypeOptionSelectedBorderBrush =
        CreateBrush("#800058BC");

    /// <summary>Tip şıkı seçili olmayan arka planı (beyaz).</summary>
    public static readonly Brush TypeOptionUnselectedBackgroundBrush = Brushes.White;

    /// <summary>Tip şıkı seçili olmayan kenarlık (#4DC1C6D7).</summary>
    public static readonly Brush TypeOptionUnselectedBorderBrush =
        CreateBrush("#4DC1C6D7");

    /// <summary>Checkbox corner radius (4px).</summary>
    public static readonly CornerRadius CheckboxCornerRadiusValue = new(CheckboxCornerRadius);

    /// <summary>Checkbox seçili arka planı (#155FFE).</summary>
    public static readonly Brush CheckboxSelectedBackgroundBrush =
        CreateBrush("#155FFE");

    /// <summary>Checkbox seçili olmayan kenarlık (#C3C5D9).</summary>
    public static readonly Brush CheckboxUnselectedBorderBrush =
        CreateBrush("#C3C5D9");

    /// <summary>Tip şıkı metin rengi (#191C1E).</summary>
    public static readonly Brush TypeOptionForegroundBrush =
        CreateBrush("#191C1E");

    /// <summary>Açıklama TextBox köşe yarıçapı (8px).</summary>
    public static readonly CornerRadius DescriptionCornerRadiusValue = new(DescriptionCornerRadius);

    /// <summary>Açıklama TextBox padding (17px yatay, 13px dikey iç boşluk).</summary>
    public static readonly Thickness DescriptionPadding = new(17d, 13d, 17d, 13d);

    /// <summary>Açıklama kenarlık (#E0E3E5).</summary>
    public static readonly Brush DescriptionBorderBrush =
        CreateBrush("#E0E3E5");

    /// <summary>Açıklama metin rengi (#191C1E).</summary>
    public static readonly Brush DescriptionForegroundBrush =
        CreateBrush("#191C1E");

    /// <summary>Açıklama placeholder rengi (#414755).</summary>
    public static readonly Brush DescriptionPlaceholderForegroundBrush =
        CreateBrush("#414755");

    /// <summary>Modal sonu footer padding (32,21,32,20).</summary>
    public static readonly Thickness FooterPadding = new(32d, 21d, 32d, 20d);

    /// <summary>
    /// Every brush in the class comes through here except TypeOptionUnselectedBackgroundBrush,
    /// which reuses the stock Brushes.White that WPF already provides frozen. Although declared
    /// last, the helper is a method, so the field initializers above can call it as static
    /// initialization runs through them in order. Each call makes its own instance.
    /// SectionHeadingForegroundBrush, TypeOptionForegroundBrush and DescriptionForegroundBrush
    /// therefore share the colour #191C1E but not an object.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        // ColorConverter reads both #RRGGBB and #AARRGGBB. In #800058BC the leading 0x80 is 128 of
        // 255, half alpha, and #4DC1C6D7 carries alpha 77, about 30%. The parsed value comes back
        // as object, hence the cast to Color. A malformed string throws during type initialization
        // and surfaces as a TypeInitializationException the first time any member of the class is
        // used.
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex)!);
        // Freezing makes the brush immutable, so a single static instance can back any number of
        // type options, checkboxes and text boxes at once and be read from any thread.
        brush.Freeze();
        return brush;
    }
}
