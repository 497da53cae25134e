/*
 * Builds the fixed Majistral layouts, one per label size, each as a single builder chain ending in
 * Build(). The public Standart method picks the size, and a private method then stacks a pharmacy
 * header over four rows. Each row pairs a bold caption with a value column. The Size53 and Size54
 * variants share the 52-wide caption column, while Size64 widens it to 66.11.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

/// <summary>Majistral standart etiketleri (3 satır).</summary>
public static class MajistralLayouts
{
    /// <summary>
    /// Only Size53 and Size54 are matched by name, so any other LabelLayoutSize value, not only
    /// Size64, gets the 6×4 layout.
    /// </summary>
    public static LabelDesignDocument Standart(LabelLayoutSize size) => size switch
    {
        LabelLayoutSize.Size53 => Majistral53(),
        LabelLayoutSize.Size54 => Majistral54(),
        _ => Majistral64(),
    };

    /// <summary>
    /// The rows start at 18, 29.04, 40.08 and 51.12, a step of 11.04, so the last row ends at 51.12
    /// + 11.77 = 62.89. The caption width of 52 plus the value width of 131 gives 183, the header's
    /// width.
    /// </summary>
    private static LabelDesignDocument Majistral53() => LabelLayoutBuilder
        .Create("majistral", "Majistral (5×3)", LabelLayoutSize.Size53, "Majistral/53/Standart")
        .PharmacyHeader(0, 0, 183, 18, 8, 0, "Örnek Eczane")
        .Text("L1", "Hasta:", 0, 18.00, 52, 11.77, 6, true, "Left")
        .Bound("HastaAdi", "HASTA ADI", 52, 18.00, 131, 11.77, 7, false, "Left")
        .Text("L2", "Satır 1:", 0, 29.04, 52, 11.77, 6, true, "Left")
        .Text("V2", "Majistral satır 1", 52, 29.04, 131, 11.77, 7, false, "Left")
        .Text("L3", "Satır 2:", 0, 40.08, 52, 11.77, 6, true, "Left")
        .Text("V3", "Majistral satır 2", 52, 40.08, 131, 11.77, 7, false, "Left")
        .Text("L4", "Satır 3:", 0, 51.12, 52, 11.77, 6, true, "Left")
        .Text("V4", "Majistral satır 3", 52, 51.12, 131, 11.77, 7, false, "Left")
        .Build();

    /// <summary>
    /// The step here equals the row height of 11.77: 18, 29.77, 41.54, then 53.30 (53.31 rounded
    /// down). The third value row has no caption element in front of it, and 52 + 130 = 182 matches
    /// the header.
    /// </summary>
    private static LabelDesignDocument Majistral54() => LabelLayoutBuilder
        .Create("majistral", "Majistral (5×4)", LabelLayoutSize.Size54, "Majistral/54/Standart")
        .PharmacyHeader(0, 0, 182, 18, 8, 0, "Örnek Eczane")
        .Text("L1", "Hasta:", 0, 18.00, 52, 11.77, 6, true, "Left")
        .Bound("HastaAdi", "HASTA ADI", 52, 18.00, 130, 11.77, 7, false, "Left")
        .Text("L2", "Satır 1:", 0, 29.77, 52, 11.77, 6, true, "Left")
        .Text("V2", "Majistral satır 1", 52, 29.77, 130, 11.77, 7, false, "Left")
        .Text("L3", "Satır 2:", 0, 41.54, 52, 11.77, 6, true, "Left")
        .Text("V3", "Majistral satır 2", 52, 41.54, 130, 11.77, 7, false, "Left")
        .Text("V4", "Majistral satır 3", 52, 53.30, 130, 11.77, 7, false, "Left")
        .Build();

    /// <summary>
    /// Same vertical grid as the 5×4 layout, with the columns widened so that 66.11 + 153.89 = 220,
    /// the header's width.
    /// </summary>
    private static LabelDesignDocument Majistral64() => LabelLayoutBuilder
        .Create("majistral", "Majistral (6×4)", LabelLayoutSize.Size64, "Majistral/64/Standart")
        .PharmacyHeader(0, 0, 220, 18, 8, 0, "Örnek Eczane")
        .Text("L1", "Hasta:", 0, 18.00, 66.11, 11.77, 6, true, "Left")
        .Bound("HastaAdi", "HASTA ADI", 66.11, 18.00, 153.89, 11.77, 7, false, "Left")
        .Text("L2", "Satır 1:", 0, 29.77, 66.11, 11.77, 6, true, "Left")
        .Text("V2", "Majistral satır 1", 66.11, 29.77, 153.89, 11.77, 7, false, "Left")
        .Text("L3", "Satır 2:", 0, 41.54, 66.11, 11.77, 6, true, "Left")
        .Text("V3", "Majistral satır 2", 66.11, 41.54, 153.89, 11.77, 7, false, "Left")
        .Text("V4", "Majistral satır 3", 66.11, 53.30, 153.89, 11.77, 7, false, "Left")
        .Build();
}
