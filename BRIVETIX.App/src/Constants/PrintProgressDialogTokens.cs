/*
 * Holds the layout sizes and hex colours for the print progress dialog: a 560-wide card whose
 * height is kept between 420 and 640, a log panel capped at 280, and a 40 status icon. Colours
 * come as background and foreground pairs for the success, error and running states. Each hex
 * string is turned into a brush once, during static initialization, by CreateBrush.
 */
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Yazdırma ilerleme diyalogu — Afet Yazıcı Test Modalı tasarım token'ları.
/// </summary>
public static class PrintProgressDialogTokens
{
    /// <summary>
    /// The card width is fixed, while its height may vary between CardMinHeight and CardMaxHeight.
    /// </summary>
    public const double CardWidth = 560;

    public const double CardMinHeight = 420;
    public const double CardMaxHeight = 640;
    public const double CardCornerRadius = 20;

    /// <summary>
    /// With 24 padding on each side, the card's content area is 560 − 48 = 512 wide.
    /// </summary>
    public static readonly Thickness CardPadding = new(24);

    /// <summary>Afet durum ikonu <c>w-10 h-10</c> (40px).</summary>
    public const double StatusIconSize = 40;

    /// <summary>
    /// The log panel stops growing at 280 and is rounded by 12.
    /// </summary>
    public const double LogMaxHeight = 280;
    public const double LogCornerRadius = 12;

    public static readonly CornerRadius CardCornerRadiusValue = new(CardCornerRadius);
    public static readonly CornerRadius LogCornerRadiusValue = new(LogCornerRadius);

    /// <summary>Başlık — slate-900.</summary>
    public const string TitleForeground = "#0F172A";

    /// <summary>Alt başlık — slate-500.</summary>
    public const string SubtitleForeground = "#64748B";

    /// <summary>İlerleme paneli arka plan.</summary>
    public const string LogBackground = "#F8FAFC";

    /// <summary>İlerleme paneli kenarlık.</summary>
    public const string LogBorder = "#E2E8F0";

    /// <summary>İlerleme paneli monospace metin — slate-900.</summary>
    public const string LogForeground = "#0F172A";

    /// <summary>Başarı zemin — green-100.</summary>
    public const string SuccessIconBackground = "#DCFCE7";

    /// <summary>Başarı ön plan — green-700.</summary>
    public const string SuccessIconForeground = "#15803D";

    /// <summary>Hata zemin — red-100.</summary>
    public const string ErrorIconBackground = "#FEE2E2";

    /// <summary>Hata ön plan — red-700.</summary>
    public const string ErrorIconForeground = "#B91C1C";

    /// <summary>Dönen zemin — blue-100.</summary>
    public const string RunningIconBackground = "#DBEAFE";

    /// <summary>Dönen ön plan — blue-700.</summary>
    public const string RunningIconForeground = "#1D4ED8";

    /// <summary>
    /// Each status has a pale background brush and a darker foreground brush; all are created once,
    /// in this order, when the class is first used.
    /// </summary>
    public static readonly Brush TitleForegroundBrush = CreateBrush(TitleForeground);
    public static readonly Brush SubtitleForegroundBrush = CreateBrush(SubtitleForeground);
    public static readonly Brush LogBackgroundBrush = CreateBrush(LogBackground);
    public static readonly Brush LogBorderBrush = CreateBrush(LogBorder);
    public static readonly Brush LogForegroundBrush = CreateBrush(LogForeground);
    public static readonly Brush SuccessIconBackgroundBrush = CreateBrush(SuccessIconBackground);
    public static readonly Brush SuccessIconForegroundBrush = CreateBrush(SuccessIconForeground);
    public static readonly Brush ErrorIconBackgroundBrush = CreateBrush(ErrorIconBackground);
    public static readonly Brush ErrorIconForegroundBrush = CreateBrush(ErrorIconForeground);
    public static readonly Brush RunningIconBackgroundBrush = CreateBrush(RunningIconBackground);
    public static readonly Brush RunningIconForegroundBrush = CreateBrush(RunningIconForeground);

    /// <summary>
    /// Converts the hex text to a Color and wraps it in a new SolidColorBrush; unparseable text
    /// throws, and the class then cannot be initialized.
    /// </summary>
    private static SolidColorBrush CreateBrush(string hex)
        => new((Color)ColorConverter.ConvertFromString(hex));
}
