/*
 * The catalogue of data fields a label element can bind to: each key with the label shown in the
 * designer, a preview text drawn while no live data is bound, and the data group it reads from.
 * The keys are the ones LabelDesignBindingResolver fills. ForEtiketTuru gives the fields that make
 * sense on one label type.
 */
using BRIVETIX.App.Models.LabelDesign;

namespace BRIVETIX.App.Helpers;

public static class LabelDesignBindingAlanlari
{
    public readonly record struct Alan(string Key, string Label, string Preview, LabelDesignBindingGroup Group);

    public static IReadOnlyList<Alan> All { get; } =
    [
        new("EczaneAdi", "Eczane adı", "Örnek Eczane", LabelDesignBindingGroup.Firma),
        new("Telefon", "Eczane telefonu", "0 212 000 00 00", LabelDesignBindingGroup.Firma),
        new("Adres", "Eczane adresi", "Örnek Mah. Örnek Cad. No:1, Kadıköy, İstanbul", LabelDesignBindingGroup.Firma),
        new("Gnl", "GLN", "8680000000000", LabelDesignBindingGroup.Firma),
        new("EczaciAdi", "Eczacı adı", "Ecz. Ayşe Yılmaz", LabelDesignBindingGroup.Firma),
        new("Header", "Eczane adı ve telefonu", "Örnek Eczane 0 212 000 00 00", LabelDesignBindingGroup.Firma),
        new("EczaneBaslik", "Eczane başlığı", "Örnek Eczane", LabelDesignBindingGroup.Firma),
        new("HastaAdi", "Hasta adı", "AYŞE YILMAZ", LabelDesignBindingGroup.Tarif),
        new("DoktorAdi", "Doktor adı", "DR. MEHMET KAYA", LabelDesignBindingGroup.Tarif),
        new("IlacAdi", "İlaç adı", "PEDIFEN SURUP", LabelDesignBindingGroup.Tarif),
        new("KullanimOzeti", "Kullanım özeti", "2 / Günde / 1 Tablet", LabelDesignBindingGroup.Tarif),
        new("KullanimSatirlari", "Kullanım", "Günde 1 Kez 1 Tablet", LabelDesignBindingGroup.Tarif),
        new("TarifAciklama", "Tarif açıklaması", "Tok karnına, bol su ile alınız.", LabelDesignBindingGroup.Tarif),
        new("Uvh", "U.V.H", "Kullanmadan önce iyice çalkalayınız.", LabelDesignBindingGroup.Tarif),
        new("Fiyat", "Fiyat", "125,50", LabelDesignBindingGroup.Tarif),
        new("Barkod", "Barkod", "8690000000000", LabelDesignBindingGroup.Tarif),
        new("Adet", "Adet", "2", LabelDesignBindingGroup.Tarif),
        new("Periyot", "Periyot", "Günde", LabelDesignBindingGroup.Tarif),
        new("Doz", "Doz", "1 Tablet", LabelDesignBindingGroup.Tarif),
        new("ReceteTarihi", "Reçete tarihi", "01.01.2026", LabelDesignBindingGroup.Tarih),
        new("IlacBitisTarihi", "İlaç bitiş tarihi", "31.01.2026", LabelDesignBindingGroup.Tarih),
        new("RecetePayM", "Reçete payı (M)", "3,76", LabelDesignBindingGroup.Fiyat),
        new("RecetePayE", "Reçete payı (E)", "0,00", LabelDesignBindingGroup.Fiyat),
        new("MustahzarUcretM", "Müstahzar ücreti (M)", "0,00", LabelDesignBindingGroup.Fiyat),
        new("MustahzarUcretE", "Müstahzar ücreti (E)", "0,00", LabelDesignBindingGroup.Fiyat),
        new("IlacFark", "İlaç farkı", "0,00", LabelDesignBindingGroup.Fiyat),
        new("IlacKatkiM", "İlaç katkı payı (M)", "13,37", LabelDesignBindingGroup.Fiyat),
        new("Toplam", "Toplam", "509,83", LabelDesignBindingGroup.Fiyat),
        new("ReceteNo", "Reçete no", "2MWIAYU", LabelDesignBindingGroup.Fiyat),
        new("FiyatTarih", "Fiyat tarihi", "01.01.2026", LabelDesignBindingGroup.Fiyat),
        new("EmanetUyari", "Emanet uyarısı", "Bu İlaç Size Emanet Verilmiştir !", LabelDesignBindingGroup.Emanet),
        new("EmanetTeslimIfade", "Teslim ifadesi", "01.02.2026 tarihine kadar", LabelDesignBindingGroup.Emanet),
        new("EmanetAciklama", "Emanet açıklaması", "Lütfen ilacınızı belirtilen gününde yazdırmayı unutmayınız.", LabelDesignBindingGroup.Emanet),
        new("EmanetTarih", "Emanet tarihi", "01.01.2026", LabelDesignBindingGroup.Emanet),
        new("SonraTeslimSiraNo", "Sıra no", "0001", LabelDesignBindingGroup.SonraTeslim),
        new("SonraTeslimIlacSatirlari", "Teslim edilecek ilaçlar", "1 ADET - PAROL 500 MG", LabelDesignBindingGroup.SonraTeslim),
        new("SonraTeslimKalanOdeme", "Kalan ödeme", "120,00", LabelDesignBindingGroup.SonraTeslim),
        new("SonraTeslimTarih", "Sonra teslim tarihi", "01.01.2026", LabelDesignBindingGroup.SonraTeslim),
    ];

    /// <summary>Exact, case-sensitive key match; null for a blank or unknown key.</summary>
    public static Alan? Find(string? key)
    {
        foreach (var alan in All)
        {
            if (string.Equals(alan.Key, key, StringComparison.Ordinal))
                return alan;
        }

        return null;
    }

    /// <summary>
    /// Pharmacy fields for every type, plus the groups the type's data source fills: prescription
    /// labels the drug and date fields, price labels the price fields and the patient, deposit labels
    /// the deposit fields with the drug name and barcode, deliver-later labels the queue fields with
    /// the patient. Other types (serbest, raf, kargo, majistral, yerli-urun) get the pharmacy fields
    /// only.
    /// </summary>
    public static IReadOnlyList<Alan> ForEtiketTuru(string? etiketTuru) =>
        All.Where(a => a.Group == LabelDesignBindingGroup.Firma || etiketTuru switch
            {
                LabelDesignEtiketTurleri.Tarif or LabelDesignEtiketTurleri.Uvh =>
                    a.Group is LabelDesignBindingGroup.Tarif or LabelDesignBindingGroup.Tarih,
                LabelDesignEtiketTurleri.Fiyat => a.Group == LabelDesignBindingGroup.Fiyat || a.Key == "HastaAdi",
                LabelDesignEtiketTurleri.Emanet => a.Group == LabelDesignBindingGroup.Emanet || a.Key is "IlacAdi" or "Barkod",
                LabelDesignEtiketTurleri.SonraTeslim => a.Group == LabelDesignBindingGroup.SonraTeslim || a.Key is "HastaAdi" or "ReceteNo",
                _ => false
            })
            .ToList();
}
