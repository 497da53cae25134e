/*
 * Builds the shipping label as four centered rows of equal height, stacked top to bottom and each
 * as wide as the label: the sender caption and value, then the recipient caption and text.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

public static class KargoLayouts
{
    public static LabelDesignDocument Standart(LabelLayoutSize size)
    {
        // The 5×3 and 5×4 sizes share the width 187; only Size64 gets 222.
        var w = size == LabelLayoutSize.Size64 ? 222.0 : 187.0;
        // The last argument embeds the enum's integer value, so renumbering LabelLayoutSize
        // changes this string.
        return LabelLayoutBuilder.Create(
                "kargo",
                size switch
                {
                    LabelLayoutSize.Size53 => "Kargo (5×3)",
                    LabelLayoutSize.Size54 => "Kargo (5×4)",
                    _ => "Kargo (6×4)",
                },
                size,
                $"Kargo/{(int)size}/Standart")
            .Text("Gönderici lbl", "Gönderici", 0, 0, w, 14.27, 7, bold: true, align: "Center")
            .Bound("EczaneAdi", "Gönderici bilgisi", 0, 14.27, w, 14.27, 7, align: "Center")
            .Text("Alıcı lbl", "Alıcı", 0, 28.54, w, 14.27, 7, bold: true, align: "Center")
            .Text("Alıcı", "Alıcı adresi / bilgisi", 0, 42.80, w, 14.27, 7, align: "Center")
            .Build();
    }
}
