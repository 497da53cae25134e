/*
 * Builds the price-label layout for each label size as a fixed LabelDesignDocument by chaining
 * LabelLayoutBuilder calls and ending with Build. Standart is the only entry point and picks one
 * of three private builders by size. All three place the same rows of bold Text captions, each
 * followed by its Bound field and separated by LineH calls. Only coordinates, widths and font
 * sizes change between sizes, so a new field has to be added to all three builders.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

public static class FiyatLayouts
{
    /// <summary>
    /// Size53 and Size54 get their own builders. Every other value, including any enum value not
    /// listed here, falls through to the 6×4 layout, so a new size needs its own arm.
    /// </summary>
    public static LabelDesignDocument Standart(LabelLayoutSize size) => size switch
    {
        LabelLayoutSize.Size53 => Fiyat53(),
        LabelLayoutSize.Size54 => Fiyat54(),
        _ => Fiyat64(),
    };

    /// <summary>
    /// In this size the header call differs from the other two in every argument after the
    /// position. All content starts at x 24, which is the header's 22 plus 2, instead of at x 2.
    /// Rows step down by 15 (y 2, 17, 32, 47), with LineH at y 14, 29 and 44 between them.
    /// </summary>
    private static LabelDesignDocument Fiyat53()
        => LabelLayoutBuilder.Create("fiyat", "Fiyat (5×3)", LabelLayoutSize.Size53, "Fiyat 5×3")
            .PharmacyHeader(0, 0, 22, 113, 8, 90, "Örnek Eczane")
            .Text("R.Pay(M)", "R.Pay(M):", 24, 2, 42, 11, 6, bold: true)
            .Bound("RecetePayM", "3,76", 66, 2, 40, 11, 6.75)
            .Text("R.Pay(E)", "R.Pay(E):", 108, 2, 40, 11, 6, bold: true)
            .Bound("RecetePayE", "0,00", 148, 2, 38, 11, 6.75)
            .LineH(24, 14, 162)
            .Text("M.Ücr(M)", "M.Ücr(M):", 24, 17, 42, 11, 6, bold: true)
            .Bound("MustahzarUcretM", "0,00", 66, 17, 40, 11, 6.75)
            .Text("M.Ücr(E)", "M.Ücr(E):", 108, 17, 40, 11, 6, bold: true)
            .Bound("MustahzarUcretE", "0,00", 148, 17, 38, 11, 6.75)
            .LineH(24, 29, 162)
            .Text("İlaç Fark", "İlaç Fark:", 24, 32, 42, 11, 6, bold: true)
            .Bound("IlacFark", "0,00", 66, 32, 40, 11, 6.75)
            .Text("İ.Kat(M)", "İ.Kat(M):", 108, 32, 40, 11, 6, bold: true)
            .Bound("IlacKatkiM", "13,37", 148, 32, 38, 11, 6.75)
            .LineH(24, 44, 162)
            .Text("Toplam", "Toplam:", 24, 47, 42, 11, 6, bold: true)
            .Bound("Toplam", "509,83", 66, 47, 40, 11, 6.75, bold: true)
            .Text("Tarih", "Tarih:", 110, 47, 28, 11, 6, bold: true)
            .Bound("FiyatTarih", "29.07.2026", 138, 47, 48, 11, 6.75)
            .Text("Hasta:", "Hasta:", 24, 62, 32, 12, 7, bold: true)
            .Bound("HastaAdi", "AHMET DEMİR", 56, 62, 130, 12, 7)
            .Text("Reçete:", "Reçete No:", 24, 78, 52, 12, 7, bold: true)
            .Bound("ReceteNo", "1A2B3C4", 76, 78, 110, 12, 7)
            .Build();

    /// <summary>
    /// Rows start at y 22 and step by 18, with LineH at y 36, 54 and 72. Right edges again land at
    /// 186 (144 + 42, and 2 + 184 for LineH). Unlike the 5×3 layout, this one ends with an extra
    /// Bound entry named Header, with empty text, below the prescription number.
    /// </summary>
    private static LabelDesignDocument Fiyat54()
        => LabelLayoutBuilder.Create("fiyat", "Fiyat (5×4)", LabelLayoutSize.Size54, "Fiyat 5×4")
            .PharmacyHeader(0, 0, 188, 18, 8, 0, "Örnek Eczane")
            .Text("R.Pay(M)", "R.Pay(M):", 2, 22, 48, 12, 7, bold: true)
            .Bound("RecetePayM", "3,76", 50, 22, 40, 12, 7)
            .Text("R.Pay(E)", "R.Pay(E):", 96, 22, 48, 12, 7, bold: true)
            .Bound("RecetePayE", "0,00", 144, 22, 42, 12, 7)
            .LineH(2, 36, 184)
            .Text("M.Ücr(M)", "M.Ücr(M):", 2, 40, 48, 12, 7, bold: true)
            .Bound("MustahzarUcretM", "0,00", 50, 40, 40, 12, 7)
            .Text("M.Ücr(E)", "M.Ücr(E):", 96, 40, 48, 12, 7, bold: true)
            .Bound("MustahzarUcretE", "0,00", 144, 40, 42, 12, 7)
            .LineH(2, 54, 184)
            .Text("İlaç Fark", "İlaç Fark:", 2, 58, 48, 12, 7, bold: true)
            .Bound("IlacFark", "0,00", 50, 58, 40, 12, 7)
            .Text("İ.Kat(M)", "İ.Kat(M):", 96, 58, 48, 12, 7, bold: true)
            .Bound("IlacKatkiM", "13,37", 144, 58, 42, 12, 7)
            .LineH(2, 72, 184)
            .Text("Toplam", "Toplam:", 2, 76, 40, 12, 7, bold: true)
            .Bound("Toplam", "509,83", 42, 76, 50, 12, 7, bold: true)
            .Text("Tarih", "Tarih:", 98, 76, 30, 12, 7, bold: true)
            .Bound("FiyatTarih", "29.07.2026", 128, 76, 58, 12, 7)
            .Text("Hasta:", "Hasta:", 2, 92, 40, 12, 7, bold: true)
            .Bound("HastaAdi", "AHMET DEMİR", 42, 92, 144, 12, 7)
            .Text("Reçete:", "Reçete No:", 2, 108, 54, 12, 7, bold: true)
            .Bound("ReceteNo", "1A2B3C4", 56, 108, 130, 12, 7)
            .Bound("Header", "", 2, 124, 184, 24, 7)
            .Build();

    /// <summary>
    /// Uses the same vertical grid as the 5×4 layout but wider columns: captions at x 2 and 114,
    /// values at x 58 and 168, and right edges at 224 (168 + 56, and 2 + 222).
    /// </summary>
    private static LabelDesignDocument Fiyat64()
        => LabelLayoutBuilder.Create("fiyat", "Fiyat (6×4)", LabelLayoutSize.Size64, "Fiyat 6×4")
            .PharmacyHeader(0, 0, 226, 18, 8, 0, "Örnek Eczane")
            .Text("R.Pay(M)", "R.Pay(M):", 2, 22, 56, 12, 7, bold: true)
            .Bound("RecetePayM", "3,76", 58, 22, 50, 12, 7)
            .Text("R.Pay(E)", "R.Pay(E):", 114, 22, 54, 12, 7, bold: true)
            .Bound("RecetePayE", "0,00", 168, 22, 56, 12, 7)
            .LineH(2, 36, 222)
            .Text("M.Ücr(M)", "M.Ücr(M):", 2, 40, 56, 12, 7, bold: true)
            .Bound("MustahzarUcretM", "0,00", 58, 40, 50, 12, 7)
            .Text("M.Ücr(E)", "M.Ücr(E):", 114, 40, 54, 12, 7, bold: true)
            .Bound("MustahzarUcretE", "0,00", 168, 40, 56, 12, 7)
            .LineH(2, 54, 222)
            .Text("İlaç Fark", "İlaç Fark:", 2, 58, 56, 12, 7, bold: true)
            .Bound("IlacFark", "0,00", 58, 58, 50, 12, 7)
            .Text("İ.Kat(M)", "İ.Kat(M):", 114, 58, 54, 12, 7, bold: true)
            .Bound("IlacKatkiM", "13,37", 168, 58, 56, 12, 7)
            .LineH(2, 72, 222)
            .Text("Toplam", "Toplam:", 2, 76, 56, 12, 7, bold: true)
            .Bound("Toplam", "509,83", 58, 76, 50, 12, 7, bold: true)
            .Text("Tarih", "Tarih:", 114, 76, 30, 12, 7, bold: true)
            .Bound("FiyatTarih", "29.07.2026", 144, 76, 80, 12, 7)
            .Text("Hasta:", "Hasta:", 2, 92, 48, 12, 7, bold: true)
            .Bound("HastaAdi", "AHMET DEMİR", 50, 92, 174, 12, 7)
            .Text("Reçete:", "Reçete No:", 2, 108, 54, 12, 7, bold: true)
            .Bound("ReceteNo", "1A2B3C4", 56, 108, 168, 12, 7)
            .Bound("Header", "", 2, 124, 222, 24, 7)
            .Build();
}
