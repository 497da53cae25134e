/*
 * Builds the Serbest free-text layout as a single bold, centred Text element named "Metin" that
 * fills the whole label. The size switch only changes the element's area and the layout's name and
 * key.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

/// <summary>Serbest etiketleri.</summary>
public static class SerbestLayouts
{
    /// <summary>
    /// 5×3 uses 188 by 110, 5×4 uses 188 by 148, and any other size falls to 226 by 148. The font
    /// stays 9.75 throughout.
    /// </summary>
    public static LabelDesignDocument Standart(LabelLayoutSize size) => size switch
    {
        LabelLayoutSize.Size53 => LabelLayoutBuilder.Create("serbest", "Serbest (5×3)", LabelLayoutSize.Size53, "Serbest/53/Standart")
            .Text("Metin", "Serbest Etiket Alanı", 0, 0, 188, 110, 9.75, true, "Center")
            .Build(),
        LabelLayoutSize.Size54 => LabelLayoutBuilder.Create("serbest", "Serbest (5×4)", LabelLayoutSize.Size54, "Serbest/54/Standart")
            .Text("Metin", "Serbest Etiket Alanı", 0, 0, 188, 148, 9.75, true, "Center")
            .Build(),
        _ => LabelLayoutBuilder.Create("serbest", "Serbest (6×4)", LabelLayoutSize.Size64, "Serbest/64/Standart")
            .Text("Metin", "Serbest Etiket Alanı", 0, 0, 226, 148, 9.75, true, "Center")
            .Build(),
    };
}
