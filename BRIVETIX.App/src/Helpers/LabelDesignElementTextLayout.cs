/*
 * Applies a label element's font, colour, alignment and wrapping to a WPF TextBlock, then places
 * that block inside a Border according to the element's rotation. ConfigureTextBlock sets the base
 * layout. AttachTextContent then hosts the block, and its quarter-turn branch overwrites
 * alignment, wrapping and trimming, so it has to run after ConfigureTextBlock.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignElementTextLayout
{
    /// <summary>
    /// Text wraps only when the box is taller than 1.75 lines of the unscaled font. At FontSize 14
    /// the limit is 24.5, so Height 40 wraps and Height 20 stays on one line.
    /// </summary>
    public static bool ShouldWrap(LabelDesignElement el)
    {
        return el.Height > el.FontSize * 1.75;
    }

    public static TextAlignment ParseAlign(string? align)
    {
        // Null, blank or unknown values give Center.
        return align?.Trim().ToLowerInvariant() switch
        {
            "left" => TextAlignment.Left,
            "right" => TextAlignment.Right,
            "justify" => TextAlignment.Justify,
            _ => TextAlignment.Center
        };
    }

    public static VerticalAlignment ParseVertical(string? align)
    {
        // Only "Center", in any case, centres vertically; every other value, including null, gives
        // Top.
        return align?.Trim().Equals("Center", StringComparison.OrdinalIgnoreCase) == true
            ? VerticalAlignment.Center
            : VerticalAlignment.Top;
    }

    /// <summary>Etiket / canlı önizleme metin bloğu için ortak düzen.</summary>
    public static void ConfigureTextBlock(TextBlock tb, LabelDesignElement el, double fontScale = 1.0)
    {
        tb.FontFamily = new FontFamily(string.IsNullOrWhiteSpace(el.FontFamily) ? "Arial" : el.FontFamily);
        // The scaled size never goes below 4.
        tb.FontSize = Math.Max(4, el.FontSize * fontScale);
        tb.FontWeight = el.IsBold ? FontWeights.Bold : FontWeights.Normal;
        tb.FontStyle = el.IsItalic ? FontStyles.Italic : FontStyles.Normal;
        tb.Foreground = LabelDesignBrushHelper.Parse(el.Foreground, Brushes.Black);
        tb.TextAlignment = ParseAlign(el.TextAlignment);
        // The same TextAlignment string also sets vertical placement: "Center" centres both ways,
        // while "Left" or "Right" puts the text at the top.
        tb.VerticalAlignment = ParseVertical(el.TextAlignment);
        tb.TextWrapping = ShouldWrap(el) ? TextWrapping.Wrap : TextWrapping.NoWrap;
        // Single-line text gets an ellipsis when it is too long; wrapping text is not trimmed.
        tb.TextTrimming = ShouldWrap(el) ? TextTrimming.None : TextTrimming.CharacterEllipsis;
        tb.Margin = new Thickness(0);
        tb.Padding = new Thickness(0);
        // With BlockLineHeight, a single line's box is exactly the scaled font size, and at least
        // 1.
        tb.LineStackingStrategy = LineStackingStrategy.BlockLineHeight;
        if (!ShouldWrap(el))
            tb.LineHeight = Math.Max(el.FontSize * fontScale, 1);
    }

    /// <summary>Serbest döndürmede RenderTransform; 90°/270° için kutu kenarlarını takas et.</summary>
    public static void AttachTextContent(Border border, TextBlock tb, LabelDesignElement el, double scaleX = 1, double scaleY = 1)
    {
        var rotation = el.RotationDegrees;
        // A near-zero rotation clears any earlier RenderTransform, so a reused border does not
        // keep its old rotation.
        if (Math.Abs(rotation) < 0.01)
        {
            border.RenderTransform = null;
            border.ClipToBounds = true;
            border.Child = tb;
            return;
        }

        // Taking Abs before the modulo folds negative angles and full turns: -90 and 450 both give
        // 90, and -270 gives 270. The unchanged rotation value still goes to RotateTransform.
        var normalized = Math.Abs(rotation) % 360.0;
        if (Math.Abs(normalized - 90) < 0.5 || Math.Abs(normalized - 270) < 0.5)
        {
            border.RenderTransform = null;
            border.ClipToBounds = true;
            // Width and height are swapped so that, after the LayoutTransform turns the block a
            // quarter turn, its bounds match the element's Width x Height. For example, a 200x40
            // element at scale 1 gets a 40x200 block.
            tb.Width = Math.Max(1, el.Height * scaleY);
            tb.Height = Math.Max(1, el.Width * scaleX);
            tb.TextAlignment = TextAlignment.Center;
            tb.VerticalAlignment = VerticalAlignment.Center;
            tb.TextWrapping = TextWrapping.NoWrap;
            tb.TextTrimming = TextTrimming.CharacterEllipsis;
            tb.Margin = new Thickness(0);
            tb.LayoutTransform = new RotateTransform(rotation);
            tb.HorizontalAlignment = HorizontalAlignment.Center;
            tb.VerticalAlignment = VerticalAlignment.Center;

            var grid = new Grid { ClipToBounds = true };
            grid.Children.Add(tb);
            border.Child = grid;
            return;
        }

        // Any other angle turns the whole border around its centre with a RenderTransform, which
        // leaves layout size unchanged, so the elements around it do not move.
        border.ClipToBounds = true;
        border.RenderTransformOrigin = new Point(0.5, 0.5);
        border.RenderTransform = new RotateTransform(rotation);
        border.Child = tb;
    }
}
