// BRIVETIX.Desktop/Constants/EmanetModalTokens.cs
// "Emanete al" modal için centralize token kümesi
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// <c>TarifEtiketiLayout.EmanetModalCard</c>'ın görsel değerleri.
/// </summary>
public static class EmanetModalTokens
{
    /// <summary>Modal genişliği (DesignWidth).</summary>
    public const double ShellWidth = 672d;

    /// <summary>Section'lar arası boşluk (SpacingLarge).</summary>
    public const double SectionGap = 32d;

    /// <summary>Section içindeki başlık → içerik boşluğu (SpacingMedium).</summary>
    public const double SectionInnerGap = 16d;

    /// <summary>Section başlık metninin (TÜM ÜRÜNLER / SON KULLANMA TARİHİ) boyutu.</summary>
    public const double SectionHeadingFontSize = 14d;

    /// <summary>Section başlıklarının letter-spacing değeri.</summary>
    public const double SectionHeadingLetterSpacing = 0.7d;

    /// <summary>İlaç listesi öğesi yüksekliği.</summary>
    public const double DrugItemHeight = 74d;

    /// <summary>Liste öğeleri arası boşluk.</summary>
    public const double DrugItemGap = 12d;

    /// <summary>Kaydırma olmadan görünen ilaç öğesi sayısı.</summary>
    public const int DrugVisibleCount = 2;

    /// <summary>Görünen ilaç öğelerine göre listenin azami yüksekliği.</summary>
    public static double DrugListMaxHeight => DrugVisibleCount * DrugItemHeight + (DrugVisibleCount - 1) * DrugItemGap;
    /// <summary>
    /// Feeds DrugItemCornerRadiusValue, which rounds all four corners of each list item by 8.
    /// DrugListMaxHeight just above works out to 2 × 74 + 1 × 12 = 160 px: two items and the single
    /// gap between them.
    /// </summary>
    public const double DrugItemCornerRadius = 8d;

    /// <summary>Avatar dairesi 40x40.</summary>
    public const double DrugAvatarSize = 40d;

    /// <summary>İlaç adı boyutu.</summary>
    public const double DrugNameFontSize = 16d;

    /// <summary>İlaç formu boyutu.</summary>
    public const double DrugFormFontSize = 12d;

    /// <summary>Sağ taraf checkbox 22x22.</summary>
    public const double CheckboxSize = 22d;
    /// <summary>
    /// Through CheckboxCornerRadiusValue, rounds each corner of the 22 px checkbox by 4.
    /// </summary>
    public const double CheckboxCornerRadius = 4d;

    /// <summary>Kural kartı yüksekliği.</summary>
    public const double RuleCardHeight = 100d;

    /// <summary>Kural kartları arası boşluk.</summary>
    public const double RuleCardGap = 16d;
    /// <summary>
    /// Feeds RuleCardCornerRadiusValue, which rounds all four corners equally.
    /// </summary>
    public const double RuleCardCornerRadius = 12d;
    /// <summary>
    /// The title and description sizes, 16 and 12, match the drug name and drug form sizes above.
    /// </summary>
    public const double RuleTitleFontSize = 16d;
    public const double RuleDescriptionFontSize = 12d;

    /// <summary>Seçili kartta 22px, seçili olmayan kartta 20px radyo dairesi.</summary>
    public const double RadioSelectedSize = 22d;
    /// <summary>
    /// Two pixels smaller than the selected dot. The rule cards' padding also changes with
    /// selection: 18 when selected, 17 when not.
    /// </summary>
    public const double RadioUnselectedSize = 20d;

    /// <summary>Tarih alanı genişliği.</summary>
    public const double DateFieldWidth = 384d;

    /// <summary>Tarih alanı yüksekliği.</summary>
    public const double DateFieldHeight = 50d;
    /// <summary>
    /// The same 8 px as DrugItemCornerRadius; it feeds DateFieldCornerRadiusValue.
    /// </summary>
    public const double DateFieldCornerRadius = 8d;


    /// <summary>
    /// Declared above the brush fields, but as a method it does not depend on field order. Static
    /// fields are initialized top to bottom, and each brush is built when its field is reached. A
    /// hex string can carry alpha first: in "#4DC1C6D7" the 0x4D is 77, about 30%, over C1C6D7.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        // ConvertFromString returns object, hence the cast to Color. A malformed hex throws during
        // static initialization, which surfaces as a TypeInitializationException when the class is
        // first used.
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex)!);
        // Frozen brushes are immutable, so one static instance can serve every element of the
        // modal and be read from any thread.
        brush.Freeze();
        return brush;
    }

    /// <summary>Modal body padding.</summary>
    public static readonly Thickness BodyPadding = new(
        left: 24, top: 24, right: 24, bottom: 24);

    /// <summary>Section başlık yazı rengi (#191C1E).</summary>
    public static readonly Brush SectionHeadingForegroundBrush =
        CreateBrush("#191C1E");

    /// <summary>İlaç öğesi iç boşluğu (17px).</summary>
    public static readonly Thickness DrugItemPadding = new(17d, 17d, 17d, 17d);

    /// <summary>İlaç öğesi köşe yarıçapı (8px).</summary>
    public static readonly CornerRadius DrugItemCornerRadiusValue = new(DrugItemCornerRadius);

    /// <summary>İlaç öğesi arka planı (#F9FBFC).</summary>
    public static readonly Brush DrugItemBackgroundBrush = CreateBrush("#F9FBFC");

    /// <summary>Seçili ilaç avatar arka planı (#0070EB).</summary>
    public static readonly Brush DrugAvatarSelectedBackgroundBrush = CreateBrush("#0070EB");

    /// <summary>Seçili olmayan ilaç avatar arka planı (#A1BEFD).</summary>
    public static readonly Brush DrugAvatarUnselectedBackgroundBrush = CreateBrush("#A1BEFD");

    /// <summary>İlaç adı yazı rengi (#191C1E).</summary>
    public static readonly Brush DrugNameForegroundBrush = CreateBrush("#191C1E");

    /// <summary>İlaç formu yazı rengi (#414755).</summary>
    public static readonly Brush DrugFormForegroundBrush = CreateBrush("#414755");

    /// <summary>Checkbox köşe yarıçapı.</summary>
    public static readonly CornerRadius CheckboxCornerRadiusValue = new(CheckboxCornerRadius);

    /// <summary>Seçili checkbox dolgusu (#155FFE).</summary>
    public static readonly Brush CheckboxSelectedBackgroundBrush = CreateBrush("#155FFE");

    /// <summary>Seçili olmayan checkbox kenarlığı (#C3C5D9).</summary>
    public static readonly Brush CheckboxUnselectedBorderBrush = CreateBrush("#C3C5D9");

    /// <summary>Kural kartı köşe yarıçapı.</summary>
    public static readonly CornerRadius RuleCardCornerRadiusValue = new(RuleCardCornerRadius);

    /// <summary>Seçili kural kartı iç boşluğu (18px).</summary>
    public static readonly Thickness RuleCardSelectedPadding = new(18, 18, 18, 18);

    /// <summary>Seçili olmayan kural kartı iç boşluğu (17px).</summary>
    public static readonly Thickness RuleCardUnselectedPadding = new(17d, 17d, 17d, 17d);

    /// <summary>Seçili kural kartı kenarlık rengi (#0058BC).</summary>
    public static readonly Brush RuleCardSelectedBorderBrush = CreateBrush("#0058BC");

    /// <summary>Seçili olmayan kural kartı kenarlık rengi (#4DC1C6D7).</summary>
    public static readonly Brush RuleCardUnselectedBorderBrush = CreateBrush("#4DC1C6D7");

    /// <summary>Kural kartı başlık metni (#191C1E).</summary>
    public static readonly Brush RuleTitleForegroundBrush = CreateBrush("#191C1E");

    /// <summary>Kural kartı açıklama metni (#414755).</summary>
    public static readonly Brush RuleDescriptionForegroundBrush = CreateBrush("#414755");

    /// <summary>Seçili radyo dolgusu (#0073FD).</summary>
    public static readonly Brush RadioSelectedBackgroundBrush = CreateBrush("#0073FD");

    /// <summary>Seçili olmayan radyo kenarlığı (#C1C6D7).</summary>
    public static readonly Brush RadioUnselectedBorderBrush = CreateBrush("#C1C6D7");

    /// <summary>Tarih alanı köşe yarıçapı (8px).</summary>
    public static readonly CornerRadius DateFieldCornerRadiusValue = new(DateFieldCornerRadius);

    /// <summary>Tarih alanı kenarlık rengi (#E0E3E5).</summary>
    public static readonly Brush DateFieldBorderBrush = CreateBrush("#E0E3E5");

    /// <summary>Tarih alanı iç boşluğu; soldaki boşluk takvim ikonuna yer açar.</summary>
    public static readonly Thickness DateFieldPadding = new(41d, 13d, 17d, 13d);

    /// <summary>Modal sonu footer padding.</summary>
    public static readonly Thickness FooterPadding = new(24d, 21d, 24d, 20d);
}
