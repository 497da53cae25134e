/*
 * Builds the queue layout for later delivery from one shared chain whose dimensions come from the
 * label size. It stacks a large sequence number, a patient name and a block of medicine lines, all
 * of them Bound and centred.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Components.LabelDesign.Templates.Layouts;

/// <summary>Sıra / Sonra Teslim etiketleri.</summary>
public static class SiraLayouts
{
    public static LabelDesignDocument Standart(LabelLayoutSize size)
    {
        // Only Size64 gets the wider 222; Size53, Size54 and any other value use 187.
        var width = size == LabelLayoutSize.Size64 ? 222.0 : 187.0;
        // Only Size53 is short at 113; every other size uses 150.
        var height = size == LabelLayoutSize.Size53 ? 113.0 : 150.0;
        var name = size switch { LabelLayoutSize.Size53 => "Sıra / Sonra Teslim (5×3)", LabelLayoutSize.Size54 => "Sıra / Sonra Teslim (5×4)", _ => "Sıra / Sonra Teslim (6×4)" };
        // The key embeds (int)size, the enum's numeric value, not its name. The last element's
        // height is height − 70, so on 5×3 it is 113 − 70 = 43 (from 62 to 105) and on the others
        // it is 150 − 70 = 80 (from 62 to 142).
        return LabelLayoutBuilder.Create("sonra-teslim", name, size, $"Sira/{(int)size}/Standart → Sonra Teslim")
            .Bound("SonraTeslimSiraNo", "0001", 0, 0, width, 40, 28, true, "Center")
            .Bound("HastaAdi", "HASTA ADI", 0, 42, width, 18, 9, true, "Center")
            .Bound("SonraTeslimIlacSatirlari", "1 ADET - PAROL 500 MG", 0, 62, width, height - 70, 8, true, "Center")
            .Build();
    }
}
