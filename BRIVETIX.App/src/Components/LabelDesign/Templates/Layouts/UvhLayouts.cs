/*
 * Builds the fixed U.V.H label documents for three sizes, each as one fluent LabelLayoutBuilder
 * chain that adds a pharmacy header, a static caption and three bound fields before Build returns
 * the document.
 */
using BRIVETIX.App.Components.LabelDesign;
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

/// <summary>UVH Standart layout formatı 5×3, 5×4, 6×4.</summary>
public static class UvhLayouts
{
    /// <summary>
    /// Size53 and Size54 map to their own layouts; any other LabelLayoutSize value, not only
    /// Size64, falls back to the 6×4 document.
    /// </summary>
    public static LabelDesignDocument Standart(LabelLayoutSize size)
        => size switch
        {
            LabelLayoutSize.Size53 => Uvh53(),
            LabelLayoutSize.Size54 => Uvh54(),
            _ => Uvh64()
        };

    /// <summary>
    /// Unlike the two larger layouts, this one passes six numbers to PharmacyHeader and starts
    /// every text element at 24 instead of 2.
    /// </summary>
    private static LabelDesignDocument Uvh53()
        => LabelLayoutBuilder.Create("uvh", "U.V.H (5×3)", LabelLayoutSize.Size53, "UVH 5×3")
            .PharmacyHeader(0, 0, 22, 113, 8, 90)
            .Text("Hasta:", "Hasta:", 24, 2, 32, 12, 7, true)
            .Bound("HastaAdi", "ELİF DEMİR", 56, 2, 130, 12, 7)
            .Bound("IlacAdi", "PEDIFEN SURUP", 24, 18, 162, 16, 8, true, "Center")
            .Bound("Uvh", "Uygulamadan önce çalkalayınız. 25°C altında saklayınız.", 24, 38, 162, 72, 6.75)
            .Build();

    /// <summary>
    /// Shares every second and fourth number with Uvh64; only the first and third differ, for
    /// example 188 against 226 in the header.
    /// </summary>
    private static LabelDesignDocument Uvh54()
        => LabelLayoutBuilder.Create("uvh", "U.V.H (5×4)", LabelLayoutSize.Size54, "UVH 5×4")
            .PharmacyHeader(0, 0, 188, 18, 8)
            .Text("Hasta:", "Hasta:", 2, 22, 40, 14, 7, true)
            .Bound("HastaAdi", "ELİF DEMİR", 42, 22, 144, 14, 7)
            .Bound("IlacAdi", "PEDIFEN SURUP", 2, 40, 184, 18, 8, true, "Center")
            .Bound("Uvh", "Uygulamadan önce çalkalayınız. 25°C altında saklayınız.", 2, 62, 184, 86, 6.75)
            .Build();

    private static LabelDesignDocument Uvh64()
        => LabelLayoutBuilder.Create("uvh", "U.V.H (6×4)", LabelLayoutSize.Size64, "UVH 6×4")
            .PharmacyHeader(0, 0, 226, 18, 8)
            .Text("Hasta:", "Hasta:", 2, 22, 48, 14, 7, true)
            .Bound("HastaAdi", "ELİF DEMİR", 50, 22, 174, 14, 7)
            .Bound("IlacAdi", "PEDIFEN SURUP", 2, 40, 222, 18, 8, true, "Center")
            .Bound("Uvh", "Uygulamadan önce çalkalayınız. 25°C altında saklayınız.", 2, 62, 222, 86, 6.75)
            .Build();
}
