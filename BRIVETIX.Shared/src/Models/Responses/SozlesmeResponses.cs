namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// Sözleşme liste satırı — versiyon sayısı ve aktif yayın etiketiyle birlikte.
/// </summary>
public class SozlesmeListItemResponse
{
    public int No { get; set; }

    public string Kod { get; set; } = string.Empty;

    public string Baslik { get; set; } = string.Empty;

    public string Tip { get; set; } = string.Empty;

    public string? KisaAciklama { get; set; }

    public int Sira { get; set; }

    public bool Aktif { get; set; }

    public int VersiyonSayisi { get; set; }

    public string? AktifVersiyonEtiketi { get; set; }

    public DateTime OlusturmaTarihi { get; set; }
}

/// <summary>
/// Sözleşme detay — tüm versiyonlarıyla birlikte.
/// </summary>
public class SozlesmeDetailResponse
{
    public int No { get; set; }

    public string Kod { get; set; } = string.Empty;

    public string Baslik { get; set; } = string.Empty;

    public string Tip { get; set; } = string.Empty;

    public string? KisaAciklama { get; set; }

    public int Sira { get; set; }

    public bool Aktif { get; set; }

    public DateTime OlusturmaTarihi { get; set; }

    public DateTime? GuncellemeTarihi { get; set; }

    public List<SozlesmeVersiyonResponse> Versiyonlar { get; set; } = [];
}

/// <summary>
/// Tek versiyon — onay sayısıyla birlikte.
/// </summary>
public class SozlesmeVersiyonResponse
{
    public int No { get; set; }

    public int SozlesmeNo { get; set; }

    public string VersiyonEtiketi { get; set; } = string.Empty;

    /// <summary>
    /// Metin içeriği için <c>Icerik</c> kullanılır; <c>PdfYolu</c> sadece dosyayı işaret eder.
    /// </summary>
    public string Icerik { get; set; } = string.Empty;

    public string? PdfYolu { get; set; }

    public DateTime YayinTarihi { get; set; }

    public bool Aktif { get; set; }

    public DateTime OlusturmaTarihi { get; set; }

    /// <summary>
    /// Bu versiyonu onaylamış firma kaydı sayısı.
    /// </summary>
    public int OnaySayisi { get; set; }
}

public class SozlesmeFirmaOnayResponse
{
    public int No { get; set; }

    public int FirmaNo { get; set; }

    public int SozlesmeVersiyonNo { get; set; }

    public string? OnaylayanIstemciAnahtar { get; set; }

    public DateTime OnayTarihi { get; set; }

    public string? IpAdresi { get; set; }

    /// <summary>
    /// Opsiyonel tercih onayı için firma tercihi (ör. MailOnayDurum=true → pazarlama maili alınsın).
    /// </summary>
    public bool TercihDegeri { get; set; }
}
