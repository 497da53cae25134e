/*
 * Builds shelf layouts in two styles, Normal and Indirimli. Each style has one public entry that
 * switches on the label size and one private builder per size. Every layout places a name, a
 * subtitle, a price and the shared code image from QrAsset. The Indirimli layouts add an "Eski"
 * old-price text and move the price down to make room.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

/// <summary>Raf barkodlu ve indirimli raf etiketleri.</summary>
public static class RafLayouts
{
    /// <summary>
    /// Any size that is not Size53 or Size54 falls through to the 6×4 layout.
    /// </summary>
    public static LabelDesignDocument Normal(LabelLayoutSize size) => size switch
    {
        LabelLayoutSize.Size53 => Normal53(),
        LabelLayoutSize.Size54 => Normal54(),
        _ => Normal64(),
    };

    /// <summary>
    /// Uses the same fallback rule as Normal: unmatched sizes get the 6×4 discounted layout.
    /// </summary>
    public static LabelDesignDocument Indirimli(LabelLayoutSize size) => size switch
    {
        LabelLayoutSize.Size53 => Indirimli53(),
        LabelLayoutSize.Size54 => Indirimli54(),
        _ => Indirimli64(),
    };

    /// <summary>
    /// On 5×3 the code image sits on the left, from 5 to 61. The price starts at 65, beside the
    /// image rather than under it, and is 121 wide, so it ends at 186.
    /// </summary>
    private static LabelDesignDocument Normal53() => LabelLayoutBuilder
        .Create("raf", "Raf barkodlu (5×3)", LabelLayoutSize.Size53, "Raf/bq/53/Normal")
        .Bound("IlacAdi", "PAROL 500 MG 20 TABLET", 0, 3, 188, 22.08, 10, true, "Center")
        .Text("Alt", "Ağrı Kesici", 0, 24, 188, 22.08, 10, true, "Center")
        .Image("Barkod/QR", 5, 46.08, 56, 56, QrAsset)
        .Bound("Fiyat", "149,90 TL", 65, 45, 121, 22.08, 16, true, "Center")
        .Build();

    /// <summary>
    /// On 5×4 the price spans the full width, and the image moves below it, starting at 68, just
    /// after the price row that begins at 45.
    /// </summary>
    private static LabelDesignDocument Normal54() => LabelLayoutBuilder
        .Create("raf", "Raf barkodlu (5×4)", LabelLayoutSize.Size54, "Raf/bq/54/Normal")
        .Bound("IlacAdi", "PAROL 500 MG 20 TABLET", 0, 3, 188, 22.08, 10, true, "Center")
        .Text("Alt", "Ağrı Kesici", 0, 24, 188, 22.08, 10, true, "Center")
        .Bound("Fiyat", "149,90 TL", 0, 45, 186, 22.08, 16, true, "Center")
        .Image("Barkod/QR", 62.5, 68, 66, 66, QrAsset)
        .Build();

    /// <summary>
    /// Same order as 5×4 with widths of 226 and 224. The image is 55 square at 75, 81.
    /// </summary>
    private static LabelDesignDocument Normal64() => LabelLayoutBuilder
        .Create("raf", "Raf barkodlu (6×4)", LabelLayoutSize.Size64, "Raf/bq/64/Normal")
        .Bound("IlacAdi", "PAROL 500 MG 20 TABLET", 0, 3, 226, 22.08, 10, true, "Center")
        .Text("Alt", "Ağrı Kesici", 0, 24, 226, 22.08, 10, true, "Center")
        .Bound("Fiyat", "149,90 TL", 0, 45, 224, 22.08, 16, true, "Center")
        .Image("Barkod/QR", 75, 81, 55, 55, QrAsset)
        .Build();

    // İndirimli
    private static LabelDesignDocument Indirimli53() => LabelLayoutBuilder
        .Create("raf", "Raf indirimli (5×3)", LabelLayoutSize.Size53, "Raf/bq/53/Indirimli")
        .Bound("IlacAdi", "PAROL 500 MG 20 TABLET", 0, 3, 188, 22.08, 10, true, "Center")
        .Text("Alt", "Ağrı Kesici", 0, 24, 188, 22.08, 10, true, "Center")
        .Text("Eski", "179,90 TL", 96, 40, 92, 22.08, 9, false, "Center")
        .Image("Barkod/QR", 5, 46.08, 56, 56, QrAsset)
        .Bound("Fiyat", "149,90 TL", 65, 57, 121, 22.08, 16, true, "Center")
        .Build();

    /// <summary>
    /// Compared with Normal54, the price moves from 45 to 57 and the image from 68 to 80, the same
    /// 12-unit shift. "Eski" at 96 with width 92 ends at 188, the label's right edge.
    /// </summary>
    private static LabelDesignDocument Indirimli54() => LabelLayoutBuilder
        .Create("raf", "Raf indirimli (5×4)", LabelLayoutSize.Size54, "Raf/bq/54/Indirimli")
        .Bound("IlacAdi", "PAROL 500 MG 20 TABLET", 0, 3, 188, 22.08, 10, true, "Center")
        .Text("Alt", "Ağrı Kesici", 0, 24, 188, 22.08, 10, true, "Center")
        .Text("Eski", "179,90 TL", 96, 40, 92, 22.08, 9, false, "Center")
        .Bound("Fiyat", "149,90 TL", 0, 57, 186, 22.08, 16, true, "Center")
        .Image("Barkod/QR", 62.5, 80, 65, 65, QrAsset)
        .Build();

    /// <summary>
    /// "Eski" starts at 134 so that 134 + 92 = 226 reaches the right edge. Unlike 5×4, the image
    /// stays at 81, as in Normal64.
    /// </summary>
    private static LabelDesignDocument Indirimli64() => LabelLayoutBuilder
        .Create("raf", "Raf indirimli (6×4)", LabelLayoutSize.Size64, "Raf/bq/64/Indirimli")
        .Bound("IlacAdi", "PAROL 500 MG 20 TABLET", 0, 3, 226, 22.08, 10, true, "Center")
        .Text("Alt", "Ağrı Kesici", 0, 24, 226, 22.08, 10, true, "Center")
        .Text("Eski", "179,90 TL", 134, 40, 92, 22.08, 9, false, "Center")
        .Bound("Fiyat", "149,90 TL", 0, 57, 226, 22.08, 16, true, "Center")
        .Image("Barkod/QR", 75, 81, 55, 55, QrAsset)
        .Build();

    /// <summary>
    /// This is a static readonly field, so the type initializer sets it before any static method
    /// runs, even though it is declared below the builders that read it. It is a WPF pack URI for
    /// an application resource, used by every Raf layout.
    /// </summary>
    private static readonly string QrAsset = "pack://application:,,,/Assets/Icons/Labels/HazirSablon/Qr.png";
}
