/*
 * Holds the side menu colours and two helpers: one maps an SVG icon path to its active variant,
 * and the other makes a new frozen brush on each call. The colours exist both as hex strings and
 * as shared static brushes.
 */
using System;
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>
/// Afet client <c>MenuItem</c> — liste item renkleri ve hover (tüm φ uygulamaları aynı).
/// Pasif ikon/yazı #BBBDC1; hover arka plan #7CB3FF; aktif #0073FD + beyaz (açık tema Figma Home).
/// </summary>
public static class SidebarNavTokens
{
    public const string InactiveForeground = "#BBBDC1";

    /// <summary>Afet <c>locales.ts</c> hover arka plan (#7CB3FF).</summary>
    public const string HoverBackground = "#7CB3FF";

    public const string ActiveBackground = "#0073FD";
    public const string HighlightForeground = "#FFFFFF";

    /// <summary>
    /// Afet/Figma switch helper — aktif SVG ikonunu <c>-active</c> uzantı ve Resources/Assets yapısına göre türet.
    /// </summary>
    public static string GetActiveIconSource(string iconSource)
    {
        // Null, empty or whitespace input gives an empty string instead of throwing.
        if (string.IsNullOrWhiteSpace(iconSource))
        {
            return string.Empty;
        }

        // Anything that does not end in .svg, in any letter case, also gives an empty string, so a
        // .png icon has no active variant.
        if (!iconSource.EndsWith(".svg", StringComparison.OrdinalIgnoreCase))
        {
            return string.Empty;
        }

        // Cuts off the last four characters and appends "-active.svg": "/Assets/Menu/Home.svg"
        // becomes "/Assets/Menu/Home-active.svg", and "Home.SVG" becomes "Home-active.svg" with a
        // lowercase extension.
        return iconSource[..^".svg".Length] + "-active.svg";
    }

    /// <summary>
    /// Her sidebar item ayrı dondurulmuş brush instance kullanmalı; paylaşılan static brush ise
    /// seçili item'ın aktif rengi bitince diğer item'larda da DynamicResource üzerinden aktif kalıyordu.
    /// </summary>
    public static Brush CloneBrush(string hex)
    {
        // Creates a new instance on every call; freezing makes it read-only, so any attempt to
        // change it throws.
        var brush = new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        brush.Freeze();
        return brush;
    }

    public static readonly Brush InactiveForegroundBrush = CreateBrush(InactiveForeground);
    public static readonly Brush HighlightForegroundBrush = CreateBrush(HighlightForeground);
    public static readonly Brush HoverBackgroundBrush = CreateBrush(HoverBackground);
    public static readonly Brush ActiveBackgroundBrush = CreateBrush(ActiveBackground);
    /// <summary>
    /// Brushes.Transparent is WPF's predefined shared brush, not a copy.
    /// </summary>
    public static readonly Brush TransparentBackgroundBrush = Brushes.Transparent;

    private static SolidColorBrush CreateBrush(string hex)
        => new((Color)ColorConverter.ConvertFromString(hex));
}
