/*
 * Builds the "emanet" layout in three sizes with LabelLayoutBuilder: a pharmacy header row, then
 * bound drug-name, warning and explanation rows stacked top to bottom at full width. The three
 * methods repeat the same stack and differ in width and in the last row's height, so a change to
 * one row usually has to be mirrored in all three.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

public static class EmanetLayouts
{
    /// <summary>
    /// Only Size53 and Size54 are matched explicitly; Size64 and every other value, including an
    /// undefined enum value, fall to Emanet64.
    /// </summary>
    public static LabelDesignDocument Standart(LabelLayoutSize size) =>
        size switch
        {
            LabelLayoutSize.Size53 => Emanet53(),
            LabelLayoutSize.Size54 => Emanet54(),
            _ => Emanet64()
        };

    /// <summary>
    /// Rows chain by top plus height: the header ends at 18, where the drug name starts; 18 + 51.08
    /// = 69.08 starts the warning; and 69.08 + 14.27 = 83.35 lands just past the explanation's top
    /// of 83.34. Moving one row means shifting every row below it. Here the explanation is 29.66
    /// high, ending at 113.
    /// </summary>
    private static LabelDesignDocument Emanet53() =>
        LabelLayoutBuilder.Create("emanet", "Emanet (5×3)", LabelLayoutSize.Size53, "Tarif/53/Emanet")
            .PharmacyHeader(0, 0, 187, 18, 8, 0, "Örnek Eczane")
            .Bound("IlacAdi", "PEDIFEN SURUP", 0, 18, 187, 51.08, 12, true, "Center")
            .Bound(
                "EmanetUyari",
                "Bu İlaç Size Emanet Verilmiştir !",
                0,
                69.08,
                187,
                14.27,
                8,
                true,
                "Center")
            .Bound(
                "EmanetAciklama",
                "Lütfen ilacınızı belirtilen gününde yazdırmayı unutmayınız.",
                0,
                83.34,
                187,
                29.66,
                8,
                false,
                "Center")
            .Build();

    /// <summary>
    /// Same rows at width 184, with a 43.9-high explanation ending at 127.24.
    /// </summary>
    private static LabelDesignDocument Emanet54() =>
        LabelLayoutBuilder.Create("emanet", "Emanet (5×4)", LabelLayoutSize.Size54, "Tarif/54/Emanet")
            .PharmacyHeader(0, 0, 184, 18, 8, 0, "Örnek Eczane")
            .Bound("IlacAdi", "PEDIFEN SURUP", 0, 18, 184, 51.08, 12, true, "Center")
            .Bound(
                "EmanetUyari",
                "Bu İlaç Size Emanet Verilmiştir !",
                0,
                69.08,
                184,
                14.27,
                8,
                true,
                "Center")
            .Bound(
                "EmanetAciklama",
                "Lütfen ilacınızı belirtilen gününde yazdırmayı unutmayınız.",
                0,
                83.34,
                184,
                43.9,
                8,
                false,
                "Center")
            .Build();

    /// <summary>
    /// Widest variant at 222, otherwise matching Emanet54 row for row.
    /// </summary>
    private static LabelDesignDocument Emanet64() =>
        LabelLayoutBuilder.Create("emanet", "Emanet (6×4)", LabelLayoutSize.Size64, "Tarif/64/Emanet")
            .PharmacyHeader(0, 0, 222, 18, 8, 0, "Örnek Eczane")
            .Bound("IlacAdi", "PEDIFEN SURUP", 0, 18, 222, 51.08, 12, true, "Center")
            .Bound(
                "EmanetUyari",
                "Bu İlaç Size Emanet Verilmiştir !",
                0,
                69.08,
                222,
                14.27,
                8,
                true,
                "Center")
            .Bound(
                "EmanetAciklama",
                "Lütfen ilacınızı belirtilen gününde yazdırmayı unutmayınız.",
                0,
                83.34,
                222,
                43.9,
                8,
                false,
                "Center")
            .Build();
}
