/*
 * Builds the Tarif usage-label layouts in three styles, Standart, Sade and Çizik. Each style has a
 * public size switch and a private builder per size. Standart and Sade show patient, drug and
 * description fields, with Standart also giving the doctor and a UsageBar, and Sade giving usage
 * as a white-on-black Bound band. Çizik keeps only the header and one warning text.
 */
using BRIVETIX.App.Models.LabelDesign;
using static BRIVETIX.App.Models.LabelDesign.LabelDesignElementType;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

/// <summary>Tarif etiket yerleşimleri: Standart, Sade ve Çizik.</summary>
public static class TarifLayouts
{
    /// <summary>
    /// In all three switches, any size other than Size53 or Size54 gets the 6×4 builder.
    /// </summary>
    public static LabelDesignDocument Standart(LabelLayoutSize size) => size switch
    {
        LabelLayoutSize.Size53 => Standart53(),
        LabelLayoutSize.Size54 => Standart54(),
        _ => Standart64(),
    };

    public static LabelDesignDocument Sade(LabelLayoutSize size) => size switch
    {
        LabelLayoutSize.Size53 => Sade53(),
        LabelLayoutSize.Size54 => Sade54(),
        _ => Sade64(),
    };

    public static LabelDesignDocument Cizik(LabelLayoutSize size) => size switch
    {
        LabelLayoutSize.Size53 => Cizik53(),
        LabelLayoutSize.Size54 => Cizik54(),
        _ => Cizik64(),
    };

    /// <summary>
    /// On 5×3 the header is a narrow 22-by-113 strip down the left edge, with 90 as its sixth
    /// argument instead of 0, so every other element starts at 24 and ends at 24 + 162 = 186. The
    /// rows step by 11 with a height of 10, and the two dates use a smaller 6.5 font to fit their
    /// 42 width. Element ids here are the caption strings themselves, such as "Hasta:".
    /// </summary>
    private static LabelDesignDocument Standart53() => LabelLayoutBuilder
        .Create("tarif", "Standart (5×3)", LabelLayoutSize.Size53, "Tarif 5×3 Standart")
        .PharmacyHeader(0, 0, 22, 113, 8, 90, "Örnek Eczane")
        .Text("Hasta:", "Hasta:", 24, 2, 32, 10, 7, true, "Left")
        .Bound("HastaAdi", "AYŞE YILMAZ", 56, 2, 130, 10, 7, false, "Left")
        .Text("Doktor:", "Doktor:", 24, 13, 38, 10, 7, true, "Left")
        .Bound("DoktorAdi", "MEHMET KAYA", 62, 13, 124, 10, 7, false, "Left")
        .Text("R.Tarihi:", "R.Tarihi:", 24, 24, 40, 10, 7, true, "Left")
        .Bound("ReceteTarihi", "12.12.2025", 64, 24, 42, 10, 6.5, false, "Left")
        .Text("İlç Btş.:", "İlç Btş.:", 108, 24, 36, 10, 7, true, "Left")
        .Bound("IlacBitisTarihi", "16.12.2025", 144, 24, 42, 10, 6.5, false, "Left")
        .Bound("IlacAdi", "PEDIFEN SURUP", 24, 36, 162, 14, 8, true, "Center")
        .UsageBar(24, 52, 162, 14, 7, "Günde 1 Kez 1 Tablet Aç Karnına")
        .Bound("TarifAciklama", "İnflamasyon giderici, ateş düşürücü ve ağrı kesici olarak kullanılır.", 24, 68, 162, 43, 6.75, false, "Left")
        .Build();

    /// <summary>
    /// On 5×4 the header runs across the top, 188 by 18, so the rows start at 20 and step by 14
    /// with a height of 12. The drug name sits at 62, the usage bar at 80 and the description from
    /// 98 to 148.
    /// </summary>
    private static LabelDesignDocument Standart54() => LabelLayoutBuilder
        .Create("tarif", "Standart (5×4)", LabelLayoutSize.Size54, "Tarif 5×4 Standart")
        .PharmacyHeader(0, 0, 188, 18, 8, 0, "Örnek Eczane")
        .Text("Hasta:", "Hasta:", 2, 20, 40, 12, 7, true, "Left")
        .Bound("HastaAdi", "AYŞE YILMAZ", 42, 20, 144, 12, 7, false, "Left")
        .Text("Doktor:", "Doktor:", 2, 34, 40, 12, 7, true, "Left")
        .Bound("DoktorAdi", "MEHMET KAYA", 42, 34, 144, 12, 7, false, "Left")
        .Text("R.Tarihi:", "R.Tarihi:", 2, 48, 40, 12, 7, true, "Left")
        .Bound("ReceteTarihi", "12.12.2025", 42, 48, 52, 12, 7, false, "Left")
        .Text("İlç Btş.:", "İlç Btş.:", 96, 48, 40, 12, 7, true, "Left")
        .Bound("IlacBitisTarihi", "16.12.2025", 136, 48, 50, 12, 7, false, "Left")
        .Bound("IlacAdi", "PEDIFEN SURUP", 2, 62, 184, 16, 8, true, "Center")
        .UsageBar(2, 80, 184, 16, 7, "Günde 1 Kez 1 Tablet Aç Karnına")
        .Bound("TarifAciklama", "İnflamasyon giderici, ateş düşürücü ve ağrı kesici olarak kullanılır.", 2, 98, 184, 50, 6.75, false, "Left")
        .Build();

    /// <summary>
    /// Uses the same vertical grid as 5×4, with the content width widened from 184 to 222 and the
    /// caption column widened from 40 to 48.
    /// </summary>
    private static LabelDesignDocument Standart64() => LabelLayoutBuilder
        .Create("tarif", "Standart (6×4)", LabelLayoutSize.Size64, "Tarif 6×4 Standart")
        .PharmacyHeader(0, 0, 226, 18, 8, 0, "Örnek Eczane")
        .Text("Hasta:", "Hasta:", 2, 20, 48, 12, 7, true, "Left")
        .Bound("HastaAdi", "AYŞE YILMAZ", 50, 20, 174, 12, 7, false, "Left")
        .Text("Doktor:", "Doktor:", 2, 34, 48, 12, 7, true, "Left")
        .Bound("DoktorAdi", "MEHMET KAYA", 50, 34, 174, 12, 7, false, "Left")
        .Text("R.Tarihi:", "R.Tarihi:", 2, 48, 48, 12, 7, true, "Left")
        .Bound("ReceteTarihi", "12.12.2025", 50, 48, 60, 12, 7, false, "Left")
        .Text("İlç Btş.:", "İlç Btş.:", 114, 48, 48, 12, 7, true, "Left")
        .Bound("IlacBitisTarihi", "16.12.2025", 162, 48, 62, 12, 7, false, "Left")
        .Bound("IlacAdi", "PEDIFEN SURUP", 2, 62, 222, 16, 8, true, "Center")
        .UsageBar(2, 80, 222, 16, 7, "Günde 1 Kez 1 Tablet Aç Karnına")
        .Bound("TarifAciklama", "İnflamasyon giderici, ateş düşürücü ve ağrı kesici olarak kullanılır.", 2, 98, 222, 50, 6.75, false, "Left")
        .Build();

    /// <summary>
    /// Uses the same vertical header strip as Standart53 and puts the usage band first, at the top.
    /// There is no date row or doctor row at this height, and the description fills from 58 to 111.
    /// </summary>
    private static LabelDesignDocument Sade53() => LabelLayoutBuilder
        .Create("tarif", "Sade (5×3)", LabelLayoutSize.Size53, "Tarif 5×3 Sade")
        .PharmacyHeader(0, 0, 22, 113, 8, 90, "Örnek Eczane")
        .Bound("KullanimSatirlari", "Günde 1 Kez 1 Tablet", 24, 2, 162, 16, 9, true, "Center", fg: "#FFFFFF", bg: "#000000")
        .Text("Hasta:", "Hasta:", 24, 22, 32, 12, 7, true, "Left")
        .Bound("HastaAdi", "AYŞE YILMAZ", 56, 22, 130, 12, 7, false, "Left")
        .Bound("IlacAdi", "PEDIFEN SURUP", 24, 38, 162, 16, 8, true, "Center")
        .Bound("TarifAciklama", "Kullanmadan önce çalkalayınız.", 24, 58, 162, 53, 6.75, false, "Left")
        .Build();

    /// <summary>
    /// Unlike the 5×3 Sade, a date row at 36 comes first, and the usage band follows at 52 with a
    /// larger 9.5 font. The description then runs from 94 to 148.
    /// </summary>
    private static LabelDesignDocument Sade54() => LabelLayoutBuilder
        .Create("tarif", "Sade (5×4)", LabelLayoutSize.Size54, "Tarif 5×4 Sade")
        .PharmacyHeader(0, 0, 188, 18, 8, 0, "Örnek Eczane")
        .Text("Hasta:", "Hasta:", 2, 22, 40, 12, 7, true, "Left")
        .Bound("HastaAdi", "AYŞE YILMAZ", 42, 22, 144, 12, 7, false, "Left")
        .Text("R.Tarihi:", "R.Tarihi:", 2, 36, 40, 12, 7, true, "Left")
        .Bound("ReceteTarihi", "12.12.2025", 42, 36, 52, 12, 7, false, "Left")
        .Text("İlç Btş.:", "İlç Btş.:", 96, 36, 40, 12, 7, true, "Left")
        .Bound("IlacBitisTarihi", "16.12.2025", 136, 36, 50, 12, 7, false, "Left")
        .Bound("KullanimSatirlari", "Günde 1 Kez 1 Tablet", 2, 52, 184, 18, 9.5, true, "Center", fg: "#FFFFFF", bg: "#000000")
        .Bound("IlacAdi", "PEDIFEN SURUP", 2, 74, 184, 16, 8, true, "Center")
        .Bound("TarifAciklama", "Kullanmadan önce çalkalayınız.", 2, 94, 184, 54, 6.75, false, "Left")
        .Build();

    /// <summary>
    /// Same vertical order as Sade54, with widths widened to 222 and the caption column to 48.
    /// </summary>
    private static LabelDesignDocument Sade64() => LabelLayoutBuilder
        .Create("tarif", "Sade (6×4)", LabelLayoutSize.Size64, "Tarif 6×4 Sade")
        .PharmacyHeader(0, 0, 226, 18, 8, 0, "Örnek Eczane")
        .Text("Hasta:", "Hasta:", 2, 22, 48, 12, 7, true, "Left")
        .Bound("HastaAdi", "AYŞE YILMAZ", 50, 22, 174, 12, 7, false, "Left")
        .Text("R.Tarihi:", "R.Tarihi:", 2, 36, 48, 12, 7, true, "Left")
        .Bound("ReceteTarihi", "12.12.2025", 50, 36, 60, 12, 7, false, "Left")
        .Text("İlç Btş.:", "İlç Btş.:", 114, 36, 48, 12, 7, true, "Left")
        .Bound("IlacBitisTarihi", "16.12.2025", 162, 36, 62, 12, 7, false, "Left")
        .Bound("KullanimSatirlari", "Günde 1 Kez 1 Tablet", 2, 52, 222, 18, 9.5, true, "Center", fg: "#FFFFFF", bg: "#000000")
        .Bound("IlacAdi", "PEDIFEN SURUP", 2, 74, 222, 16, 8, true, "Center")
        .Bound("TarifAciklama", "Kullanmadan önce çalkalayınız.", 2, 94, 222, 54, 6.75, false, "Left")
        .Build();

    /// <summary>
    /// Çizik keeps a 20-tall top header and one bold, centred warning from 28, inset by 4 on each
    /// side, 180 wide on a 188-wide header. On 5×3 the warning is 80 tall.
    /// </summary>
    private static LabelDesignDocument Cizik53() => LabelLayoutBuilder
        .Create("tarif", "Çizik (5×3)", LabelLayoutSize.Size53, "Tarif 5×3 Çizik")
        .PharmacyHeader(0, 0, 188, 20, 8, 0, "Örnek Eczane")
        .Bound("TarifAciklama", "BU İLAÇ SADECE SİZE ÖZELDİR. BAŞKASINA VERMEYİNİZ!", 4, 28, 180, 80, 8, true, "Center")
        .Build();

    /// <summary>
    /// Identical to 5×3 except that the warning height grows to 116, ending at 144.
    /// </summary>
    private static LabelDesignDocument Cizik54() => LabelLayoutBuilder
        .Create("tarif", "Çizik (5×4)", LabelLayoutSize.Size54, "Tarif 5×4 Çizik")
        .PharmacyHeader(0, 0, 188, 20, 8, 0, "Örnek Eczane")
        .Bound("TarifAciklama", "BU İLAÇ SADECE SİZE ÖZELDİR. BAŞKASINA VERMEYİNİZ!", 4, 28, 180, 116, 8, true, "Center")
        .Build();

    /// <summary>
    /// The warning widens to 218, so 4 + 218 = 222 keeps the 4 inset, and it uses font 9 instead of
    /// 8.
    /// </summary>
    private static LabelDesignDocument Cizik64() => LabelLayoutBuilder
        .Create("tarif", "Çizik (6×4)", LabelLayoutSize.Size64, "Tarif 6×4 Çizik")
        .PharmacyHeader(0, 0, 226, 20, 8, 0, "Örnek Eczane")
        .Bound("TarifAciklama", "BU İLAÇ SADECE SİZE ÖZELDİR. BAŞKASINA VERMEYİNİZ!", 4, 28, 218, 116, 9, true, "Center")
        .Build();
}
