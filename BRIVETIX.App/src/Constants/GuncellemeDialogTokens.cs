/*
 * Gathers the fixed sizes, paddings and colours for the update dialog: its card, version badge,
 * status icon circle, version panel, changelog text and info and error banners. Most colours exist
 * twice, as a hex string constant and as a brush built from that string, so the two forms always
 * agree. VersionNewForegroundBrush reuses BadgeForeground, which gives the newest version number
 * the badge's blue. The icon circle's Info, Warn and Error colours are kept only as strings, with
 * no matching brushes. IconCircleCornerRadiusValue of 32 is half of the 64 px IconCircleSize,
 * which makes a full circle, but it is a literal and does not follow the size.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// <c>GuncellemeDialog</c> için centralize token kümesi.
/// </summary>
public static class GuncellemeDialogTokens
{
    /// <summary>Kart sabit genişliği.</summary>
    public const double CardWidth = 500d;

    /// <summary>Kart max yüksekliği — taskbar'ın üzerinden taşma önleyici.</summary>
    public const double CardMaxHeight = 560d;

    /// <summary>Sürüm badge arka planı.</summary>
    public const string BadgeBackground = "#EEF4FF";

    /// <summary>Sürüm badge metin/ikon rengi.</summary>
    public const string BadgeForeground = "#0048CE";

    /// <summary>Durum ikon yuvarlağı boyutu (64px).</summary>
    public const double IconCircleSize = 64d;

    /// <summary>Bilgi durumu "icon circle" arka planı.</summary>
    public const string IconBackgroundInfo = "#EEF4FF";

    /// <summary>Bilgi durumu "icon circle" ikon rengi.</summary>
    public const string IconForegroundInfo = "#0048CE";

    /// <summary>Uyarı durumu "icon circle" arka planı (amber palet).</summary>
    public const string IconBackgroundWarn = "#FFF7ED";

    /// <summary>Uyarı durumu "icon circle" ikon rengi.</summary>
    public const string IconForegroundWarn = "#D97706";

    /// <summary>Hata durumu "icon circle" arka planı (kırmızı palet).</summary>
    public const string IconBackgroundError = "#FEF2F2";

    /// <summary>Güncelleme hatası durum ikonu rengi.</summary>
    public const string IconForegroundError = "#DC2626";

    /// <summary>Sürüm bilgisi panel arka planı.</summary>
    public const string VersionPanelBackground = "#F8FAFC";

    /// <summary>Sürüm bilgisi panel kenarlığı.</summary>
    public const string VersionPanelBorder = "#E2E8F0";

    /// <summary>Etiket metin rengi ("Mevcut" / "En yeni" / "Tarih").</summary>
    public const string VersionLabelForeground = "#64748B";

    /// <summary>Etiket font boyutu.</summary>
    public const double VersionLabelFontSize = 12d;

    /// <summary>Sürüm sayısı mono font rengi.</summary>
    public const string VersionValueForeground = "#334155";

    /// <summary>Sürüm sayısı font boyutu.</summary>
    public const double VersionValueFontSize = 16d;

    /// <summary>Sürüm ok ikonu rengi.</summary>
    public const string VersionArrowForeground = "#94A3B8";

    /// <summary>Değişiklik notu metin rengi.</summary>
    public const string ChangelogForeground = "#475569";

    /// <summary>Bilgi banner arka planı (amber palet).</summary>
    public const string InfoBannerBackground = "#FFFBEB";

    /// <summary>Bilgi banner sınır rengi.</summary>
    public const string InfoBannerBorder = "#FDE68A";

    /// <summary>Bilgi banner metin rengi, WCAG 4.5:1.</summary>
    public const string InfoBannerForeground = "#92400E";

    /// <summary>Hata banner arka planı.</summary>
    public const string ErrorBannerBackground = "#FEF2F2";

    /// <summary>Hata banner sınır rengi.</summary>
    public const string ErrorBannerBorder = "#FECACA";

    /// <summary>Hata banner metin rengi.</summary>
    public const string ErrorBannerForeground = "#991B1B";

    /// <summary>Sürüm badge padding — 10px yatay, 4px dikey.</summary>
    public static readonly Thickness BadgePadding = new(10d, 4d, 10d, 4d);

    /// <summary>Sürüm badge köşe yarıçapı — <c>rounded-lg</c> eşleniği <see cref="CornerRadius"/>.</summary>
    public static readonly CornerRadius BadgeCornerRadiusValue = new(8d);

    /// <summary>İkon yuvarlağı köşe yarıçapı — 64px kare = tam yuvarlak.</summary>
    public static readonly CornerRadius IconCircleCornerRadiusValue = new(32d);

    /// <summary>Sürüm bilgisi panel iç boşluğu — Tailwind <c>p-4</c> eşleniği (16px kenar).</summary>
    public static readonly Thickness VersionPanelPadding = new(16d);

    /// <summary>Sürüm bilgisi panel köşe yarıçapı — <c>rounded-xl</c> (12px).</summary>
    public static readonly CornerRadius VersionPanelCornerRadiusValue = new(12d);

    /// <summary>Sürüm badge arka plan brush'u.</summary>
    public static readonly Brush BadgeBackgroundBrush = CreateBrush(BadgeBackground);

    /// <summary>Sürüm badge metin/ikon brush'u.</summary>
    public static readonly Brush BadgeForegroundBrush = CreateBrush(BadgeForeground);

    /// <summary>Sürüm bilgisi panel arka plan.</summary>
    public static readonly Brush VersionPanelBackgroundBrush = CreateBrush(VersionPanelBackground);

    /// <summary>Sürüm bilgisi panel kenarlık brush'u.</summary>
    public static readonly Brush VersionPanelBorderBrush = CreateBrush(VersionPanelBorder);

    /// <summary>Etiket ("Mevcut" / "En yeni") metin rengi.</summary>
    public static readonly Brush VersionLabelForegroundBrush = CreateBrush(VersionLabelForeground);

    /// <summary>Mevcut sürüm sayısı (#334155 slate-700).</summary>
    public static readonly Brush VersionValueForegroundBrush = CreateBrush(VersionValueForeground);

    /// <summary>En yeni sürüm sayısı (#0048CE — vurgu).</summary>
    public static readonly Brush VersionNewForegroundBrush = CreateBrush(BadgeForeground);

    /// <summary>Sürüm ok ikonu rengi (#94A3B8 slate-400).</summary>
    public static readonly Brush VersionArrowForegroundBrush = CreateBrush(VersionArrowForeground);

    /// <summary>Değişiklik notu metin rengi (#475569 slate-600).</summary>
    public static readonly Brush ChangelogForegroundBrush = CreateBrush(ChangelogForeground);

    /// <summary>Bilgi banner arka planı — amber palet.</summary>
    public static readonly Brush InfoBannerBackgroundBrush = CreateBrush(InfoBannerBackground);

    /// <summary>Bilgi banner sınır brush'u.</summary>
    public static readonly Brush InfoBannerBorderBrush = CreateBrush(InfoBannerBorder);

    /// <summary>Bilgi banner metin rengi.</summary>
    public static readonly Brush InfoBannerForegroundBrush = CreateBrush(InfoBannerForeground);

    /// <summary>Hata banner arka planı — kırmızı palet.</summary>
    public static readonly Brush ErrorBannerBackgroundBrush = CreateBrush(ErrorBannerBackground);

    /// <summary>Hata banner sınır brush'u.</summary>
    public static readonly Brush ErrorBannerBorderBrush = CreateBrush(ErrorBannerBorder);

    /// <summary>Hata banner metin rengi.</summary>
    public static readonly Brush ErrorBannerForegroundBrush = CreateBrush(ErrorBannerForeground);

    /// <summary>
    /// Builds each brush from its hex constant when static initialization reaches that field.
    /// String constants are compile-time values, so they are available regardless of field order.
    /// Each call returns a separate instance even for equal colours, as with BadgeForegroundBrush
    /// and VersionNewForegroundBrush.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        // ConvertFromString returns object, hence the cast to Color. A malformed hex throws during
        // type initialization and surfaces as a TypeInitializationException on first use of the
        // class.
        return new SolidColorBrush(
            (Color)ColorConverter.ConvertFromString(hex)!);
    }
}
