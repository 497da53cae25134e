/*
 * Brushes for the printer card footer in the labels menu, built from hex strings and left
 * unfrozen.
 */
using System.Windows.Media;

namespace BRIVETIX.App.Constants;

/// <summary>Etiketler ana menü — yazıcı kartı (Figma 33:754).</summary>
public static class LabelsContextMenuTokens
{
    private static SolidColorBrush CreateBrush(string hex)
        => new((Color)ColorConverter.ConvertFromString(hex));

    /// <summary>
    /// Background, border and title use one blue, #0174FD, at rising alpha 0D, 1A and B3, so
    /// changing the colour means editing all three.
    /// </summary>
    public static readonly Brush PrinterFooterBackgroundBrush = CreateBrush("#0D0174FD");
    public static readonly Brush PrinterFooterBorderBrush = CreateBrush("#1A0174FD");
    public static readonly Brush PrinterFooterTitleBrush = CreateBrush("#B30174FD");
    public static readonly Brush PrinterFooterStatusOnlineBrush = CreateBrush("#22C55E");
    public static readonly Brush PrinterFooterStatusOfflineBrush = CreateBrush("#94A3B8");
}
