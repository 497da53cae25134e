/*
 * Holds the sizes, paddings and frozen brushes for the QR image dialog: a 560-wide shell, a
 * 168-square preview with 10 rounding, and the hint and section text colours.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Afet client <c>BarkodQR / QrResimOlusturModal.tsx</c> (x=668 711 w=560, gap 20, px32/py28/pb12 footer 32/21/20)
/// QR Resim Oluştur üretme modalı (Figma 109:1063).
/// </summary>
public static class QrResimOlusturModalTokens
{
    public const double ShellWidth = 560;
    public const double PreviewSize = 168;
    public const double PreviewCornerRadius = 10;
    public const double HintFontSize = 13;
    public const double SectionFontSize = 14;

    /// <summary>
    /// Body padding is 32 at the sides, 28 above and 12 below; the footer uses 21 above and 20
    /// below.
    /// </summary>
    public static readonly Thickness BodyPadding = new(32, 28, 32, 12);
    public static readonly Thickness FooterPadding = new(32, 21, 32, 20);
    public static readonly CornerRadius PreviewCornerRadiusValue = new(PreviewCornerRadius);

    /// <summary>Önizleme alanı arka planı.</summary>
    public static readonly Brush PreviewBackgroundBrush = CreateBrush("#F2F4F7");

    public static readonly Brush PreviewBorderBrush = CreateBrush("#E0E3E5");
    public static readonly Brush HintForegroundBrush = CreateBrush("#64748B");
    public static readonly Brush SectionForegroundBrush = CreateBrush("#191C1E");

    /// <summary>
    /// BrushConverter returns an object that is cast to SolidColorBrush; Freeze makes it read-only,
    /// so the one shared instance can be used by any element on any thread.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
    {
        var brush = (SolidColorBrush)new BrushConverter().ConvertFromString(hex)!;
        brush.Freeze();
        return brush;
    }
}
