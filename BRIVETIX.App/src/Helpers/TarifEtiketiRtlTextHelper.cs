/*
 * Sets WPF text direction and alignment on label text elements according to whether the language
 * reads right-to-left. ApplyTextElement handles TextBlock, TextBox and RichTextBox, and for a
 * RichTextBox it passes the work to ApplyRichTextBox, which sets each paragraph. ForceLtr pins an
 * element to left-to-right.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace BRIVETIX.App.Helpers;

public static class TarifEtiketiRtlTextHelper
{
    /// <summary>
    /// Any element gets its FlowDirection set; only the three text types have their alignment
    /// changed. Centered stays centered in both directions, any other requested alignment becomes
    /// Left under RTL, which the mirrored flow shows on the right, and a null alignment leaves
    /// TextBlock and TextBox alignment as it is.
    /// </summary>
    public static void ApplyTextElement(
        FrameworkElement element,
        bool isRtl,
        TextAlignment? ltrAlignment = null)
    {
        if (element == null)
            return;

        element.FlowDirection = isRtl ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        switch (element)
        {
            case TextBlock textBlock:
                if (ltrAlignment == TextAlignment.Center)
                {
                    textBlock.TextAlignment = TextAlignment.Center;
                    break;
                }

                if (ltrAlignment.HasValue)
                {
                    textBlock.TextAlignment = isRtl ? TextAlignment.Left : ltrAlignment.Value;
                    break;
                }

                break;
            case TextBox textBox:
                if (ltrAlignment == TextAlignment.Center)
                {
                    textBox.TextAlignment = TextAlignment.Center;
                    break;
                }

                if (ltrAlignment.HasValue)
                {
                    textBox.TextAlignment = isRtl ? TextAlignment.Left : ltrAlignment.Value;
                    break;
                }

                break;
            case RichTextBox richTextBox:
                // A RichTextBox always gets an alignment, Left when none is given, because its
                // paragraphs carry their own settings.
                ApplyRichTextBox(richTextBox, isRtl, ltrAlignment ?? TextAlignment.Left);
                break;
        }
    }

    /// <summary>
    /// Used for content that must stay left-to-right even inside an RTL label.
    /// </summary>
    public static void ForceLtr(FrameworkElement element)
    {
        if (element == null)
            return;

        element.FlowDirection = FlowDirection.LeftToRight;
    }

    private static void ApplyRichTextBox(
        RichTextBox rich,
        bool isRtl,
        TextAlignment ltrAlignment)
    {
        TextAlignment alignment = ltrAlignment == TextAlignment.Center
            ? TextAlignment.Center
            : isRtl ? TextAlignment.Left : ltrAlignment;
        // Without a document there are no paragraphs to update.
        if (rich.Document == null)
            return;

        // Only top-level paragraphs are updated; other blocks such as lists or tables keep their
        // direction and alignment.
        foreach (Block block in rich.Document.Blocks)
        {
            if (block is Paragraph paragraph)
            {
                paragraph.FlowDirection = isRtl ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
                paragraph.TextAlignment = alignment;
            }
        }
    }
}
