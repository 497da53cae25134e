// BRIVETIX.Desktop/Constants/FormFooterActionBarTokens.cs
// Form alt aksiyon çubuğu (İptal / Kaydet) için ortak token kümesi.
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Form alt aksiyon çubuğunun görsel değerleri.
/// </summary>
public static class FormFooterActionBarTokens
{
    // -------------------------------------------------------------------
    // Çubuk
    // -------------------------------------------------------------------
    public const string BarBackground = "#CCFFFFFF";
    /// <summary>
    /// Both bar strings use the #AARRGGBB form. The background is white at alpha 0xCC (204, 80%),
    /// and this top line is at alpha 0x1A (26, about 10%).
    /// </summary>
    public const string BarBorderTop = "#1AC3C5D9";

    /// <summary>Butonlar arası boşluk (SpacingMedium = 16).</summary>
    public const double ButtonGap = 16d;

    /// <summary>Buton köşe yarıçapı (12px).</summary>
    public const double ButtonCornerRadius = 12d;

    // -------------------------------------------------------------------
    // Butonlar
    // -------------------------------------------------------------------
    public const string CancelForeground = "#434656";

    /// <summary>İptal butonu yazı boyutu (14px).</summary>
    public const double CancelButtonFontSize = 14d;

    /// <summary>İptal butonu satır yüksekliği (20).</summary>
    public const double CancelButtonLineHeight = 20d;
    /// <summary>
    /// SaveShadowColor below repeats this blue at a lower alpha.
    /// </summary>
    public const string SaveBackground = "#155FFE";
    public const string SaveForeground = "#FFFFFF";

    /// <summary>Kaydet butonu yazı boyutu (14px).</summary>
    public const double SaveButtonFontSize = 14d;

    /// <summary>Kaydet butonu satır yüksekliği (20).</summary>
    public const double SaveButtonLineHeight = 20d;

    /// <summary>Kaydet butonu gölgesinin <c>DropShadowEffect.BlurRadius</c> (15).</summary>
    public const double SaveShadowBlurRadius = 15d;

    /// <summary>Kaydet butonu gölge derinliği.</summary>
    public const double SaveShadowDepth = 4d;

    /// <summary>Çubuk gölgesinin blur yarıçapı.</summary>
    public const double BarShadowBlurRadius = 40d;

    /// <summary>Çubuk gölge derinliği.</summary>
    public const double BarShadowDepth = 10d;

    /// <summary>
    /// Named arguments make the uneven sides explicit: 32 on the left, 60 on the right, and 16
    /// above and below.
    /// </summary>
    public static readonly Thickness BarPadding = new(
        left: 32, top: 16, right: 60, bottom: 16);
    /// <summary>
    /// One value rounds all four corners by 12, for both the cancel and the save button.
    /// </summary>
    public static readonly CornerRadius ButtonCornerRadiusValue = new(ButtonCornerRadius);

    /// <summary>İptal butonu padding (24,10,24,10).</summary>
    public static readonly Thickness CancelButtonPadding = new(
        left: 24, top: 10, right: 24, bottom: 10);

    /// <summary>Kaydet butonu padding (32,10,32,10).</summary>
    public static readonly Thickness SaveButtonPadding = new(
        left: 32, top: 10, right: 32, bottom: 10);
    /// <summary>
    /// RGB 21, 95, 254 is #155FFE, the SaveBackground blue, at alpha 51 (20%), so the save button's
    /// glow takes on its own fill colour.
    /// </summary>
    public static readonly Color SaveShadowColor = Color.FromArgb(51, 21, 95, 254);
    /// <summary>
    /// Black at alpha 64, about 25%, used with BarShadowBlurRadius 40 and BarShadowDepth 10.
    /// </summary>
    public static readonly Color BarShadowColor = Color.FromArgb(64, 0, 0, 0);

    /// <summary>Çubuk arka plan rengi.</summary>
    public static readonly Brush BarBackgroundBrush = CreateBrush(BarBackground);

    /// <summary>Çubuğun üst çizgi rengi.</summary>
    public static readonly Brush BarBorderTopBrush = CreateBrush(BarBorderTop);

    /// <summary>İptal butonu yazı rengi.</summary>
    public static readonly Brush CancelForegroundBrush = CreateBrush(CancelForeground);

    /// <summary>Kaydet butonu arka plan rengi.</summary>
    public static readonly Brush SaveBackgroundBrush = CreateBrush(SaveBackground);

    /// <summary>Kaydet butonu yazı rengi.</summary>
    public static readonly Brush SaveForegroundBrush = CreateBrush(SaveForeground);

    /// <summary>
    /// ColorConverter parses both six- and eight-digit hex, so the alpha-prefixed BarBackground and
    /// BarBorderTop work alongside the plain colours. The result is cast from object to Color, and
    /// a bad string throws during static initialization.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
        => new((Color)ColorConverter.ConvertFromString(hex)!);
}
