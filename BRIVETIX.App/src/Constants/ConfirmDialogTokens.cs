/*
 * Holds the confirm dialog's card and button sizes, colours for a danger variant and an info
 * variant, shadow settings and icon URIs. Each variant has an accent colour, a confirm-button
 * colour and two translucent colours for the icon circles. Hex strings become brushes through
 * CreateBrush, while the translucent colours are built from ARGB bytes and wrapped directly. Every
 * value is created once, when the type initializes, and is shared by all users.
 */
using System;
using System.Windows;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>Premium onay diyaloğuna ait UI sableri.</summary>
public static class ConfirmDialogTokens
{
    public const double CardWidth = 400d;
    public const double CardCornerRadius = 16d;
    public const double LeftAccentWidth = 4d;
    public const double IconOuterSize = 80d;
    /// <summary>
    /// A 56 px inner circle inside an 80 px outer one leaves a 12 px ring on each side: (80 − 56) /
    /// 2.
    /// </summary>
    public const double IconInnerSize = 56d;
    public const double ButtonHeight = 48d;
    public const double ButtonCornerRadius = 8d;
    public const double ButtonGap = 12d;
    public const string TitleForeground = "#0F172A";
    public const string MessageForeground = "#434656";
    public const string CancelBorder = "#CBD5E1";
    public const string CancelForeground = "#0F172A";
    public const string DangerAccent = "#FF664B";
    /// <summary>
    /// Equal to DangerAccent, just as InfoConfirmBackground equals InfoAccent. Separate constants
    /// let the button colour and the accent colour diverge.
    /// </summary>
    public const string DangerConfirmBackground = "#FF664B";
    public const string InfoAccent = "#0048CE";
    public const string InfoConfirmBackground = "#0048CE";
    public const double ShadowBlurRadius = 64d;
    public const double ShadowOpacity = 0.45;

    public static readonly CornerRadius CardCornerRadiusValue = new(CardCornerRadius);
    public static readonly CornerRadius ButtonCornerRadiusValue = new(ButtonCornerRadius);
    /// <summary>
    /// FromArgb takes alpha first: 13/255 is about 5% opacity, 26 about 10% and 77 about 30%.
    /// </summary>
    public static readonly Color DangerIconOuter = Color.FromArgb(13, 255, 88, 59);
    public static readonly Color DangerIconInner = Color.FromArgb(26, 255, 102, 75);
    public static readonly Color InfoIconOuter = Color.FromArgb(77, 220, 225, 255);
    public static readonly Color InfoIconInner = Color.FromArgb(26, 0, 72, 206);
    /// <summary>
    /// This has no bottom padding and FooterPadding has no top padding, so together they add no
    /// space between the body and the footer.
    /// </summary>
    public static readonly Thickness ContentPadding = new(32, 40, 32, 0);
    public static readonly Thickness FooterPadding = new(32, 0, 32, 32);
    public static readonly Color ShadowColor = Colors.Black;
    /// <summary>
    /// Relative URIs hold only a path and must be resolved against a base before the file can be
    /// found.
    /// </summary>
    public static readonly Uri DeleteIconUri = new("/Assets/Icons/Confirm/ConfirmDeleteIcon.svg", UriKind.Relative);
    public static readonly Uri InfoIconUri = new("/Assets/Icons/Confirm/ConfirmInfoIcon.svg", UriKind.Relative);
    public static readonly Uri CloseIconUri = new("/Assets/Icons/Confirm/ConfirmClose.svg", UriKind.Relative);

    public static readonly Brush TitleForegroundBrush = CreateBrush(TitleForeground);
    public static readonly Brush MessageForegroundBrush = CreateBrush(MessageForeground);
    public static readonly Brush CancelBorderBrush = CreateBrush(CancelBorder);
    public static readonly Brush CancelForegroundBrush = CreateBrush(CancelForeground);
    public static readonly Brush DangerAccentBrush = CreateBrush(DangerAccent);
    public static readonly Brush DangerConfirmBrush = CreateBrush(DangerConfirmBackground);
    public static readonly Brush InfoAccentBrush = CreateBrush(InfoAccent);
    public static readonly Brush InfoConfirmBrush = CreateBrush(InfoConfirmBackground);
    /// <summary>
    /// These four brushes wrap the translucent Color values directly instead of going through
    /// CreateBrush.
    /// </summary>
    public static readonly Brush DangerIconOuterBrush = new SolidColorBrush(DangerIconOuter);
    public static readonly Brush DangerIconInnerBrush = new SolidColorBrush(DangerIconInner);
    public static readonly Brush InfoIconOuterBrush = new SolidColorBrush(InfoIconOuter);
    public static readonly Brush InfoIconInnerBrush = new SolidColorBrush(InfoIconInner);

    private static SolidColorBrush CreateBrush(string hex)
    {
        return new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
    }
}
