/*
 * Shapes the prescription panel's responses in tiers: a summary of counts, a list row with line
 * counts instead of lines, a detail that embeds its drug and diagnosis lines and money fields, the
 * two line types, and a number-name pair for filters. Company, branch and client numbers are
 * nullable in both list and detail, so a prescription may lack any of them.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Reçete panel — e-Reçete liste/detay anlık sorguları.</summary>
public class RecetePanelOzetResponse
{
    public int ToplamRecete { get; set; }

    public int BugunRecete { get; set; }

    public int BuAyRecete { get; set; }

    public int ToplamIlacSatiri { get; set; }

    public int ToplamTaniSatiri { get; set; }
}

public class RecetePanelListItemResponse
{
    public int No { get; set; }

    public string? EReceteNumara { get; set; }

    public string? SahipAdSoyad { get; set; }

    public string? DoktorAdSoyad { get; set; }

    public string? TcKimlik { get; set; }

    public DateTime? Tarih { get; set; }

    /// <summary>
    /// Non-nullable, so a row without a stored version reads as 0.
    /// </summary>
    public int Versiyon { get; set; }

    /// <summary>
    /// List rows carry only these counts, while the detail carries the full IlacListesi and
    /// TaniListesi.
    /// </summary>
    public int IlacSayisi { get; set; }

    public int TaniSayisi { get; set; }

    public string? FirmaAd { get; set; }

    public string? SubeAd { get; set; }

    public string? BilgisayarAd { get; set; }

    public string? IlAd { get; set; }

    public int? FirmaNo { get; set; }

    public int? FirmaSubeNo { get; set; }

    public int? IstemciNo { get; set; }
}

public class RecetePanelDetailResponse
{
    public int No { get; set; }

    public string? EReceteNumara { get; set; }

    public string? ProtokolNumara { get; set; }

    public string? Turu { get; set; }

    public string? ReceteAltTuru { get; set; }

    public string? TcKimlik { get; set; }

    public string? SahipAdSoyad { get; set; }

    public string? DoktorAdSoyad { get; set; }

    public DateTime? Tarih { get; set; }

    public DateTime? IlacTarihi { get; set; }

    public int Versiyon { get; set; }

    /// <summary>
    /// Holds another prescription's number, linking versions; null means no link is set.
    /// </summary>
    public int? OncekiVersiyonReceteNo { get; set; }

    public string? TeslimAlanTc { get; set; }

    public string? TeslimAlanAdSoyad { get; set; }

    public string? IlaclariTeslimAlan { get; set; }

    public string? ProvizyonTipi { get; set; }

    public string? TesisKodu { get; set; }

    public string? HastaTuru { get; set; }

    public string? Brans { get; set; }

    public string? DoktorTipi { get; set; }

    public string? FirmaAd { get; set; }

    public string? SubeAd { get; set; }

    public string? BilgisayarAd { get; set; }

    public string? IlAd { get; set; }

    public int? FirmaNo { get; set; }

    public int? FirmaSubeNo { get; set; }

    public int? IstemciNo { get; set; }

    /// <summary>
    /// All amounts are nullable decimals, so a missing amount stays distinct from a zero amount.
    /// </summary>
    public decimal? ReceteKatkiPayiElden { get; set; }

    public decimal? ReceteKatkiPayiMaastan { get; set; }

    public decimal? MuayeneKatkiPayiElden { get; set; }

    public decimal? MuayeneKatkiPayiMaastan { get; set; }

    public decimal? FiyatFarki { get; set; }

    public decimal? ToplamTutar { get; set; }

    public decimal? OdenecekTutar { get; set; }

    /// <summary>
    /// Starts as an empty list, so a detail without drug lines serializes as [] unless null is
    /// assigned.
    /// </summary>
    public List<RecetePanelIlacItemResponse> IlacListesi { get; set; } = [];

    public List<RecetePanelTaniItemResponse> TaniListesi { get; set; } = [];
}

public class RecetePanelIlacItemResponse
{
    public int No { get; set; }

    public string? Barkod { get; set; }

    public string? Ad { get; set; }

    /// <summary>
    /// Quantity, period and dose are strings, not numbers, so they are kept as given without
    /// parsing.
    /// </summary>
    public string? Adet { get; set; }

    public string? Periyot { get; set; }

    public string? Doz { get; set; }

    public decimal? Tutar { get; set; }

    public decimal? Fark { get; set; }

    public string? Rapor { get; set; }

    public string? Mesaj { get; set; }

    public string? IlacDegisiklikTipi { get; set; }
}

public class RecetePanelTaniItemResponse
{
    /// <summary>
    /// A diagnosis line has no number of its own, unlike a drug line.
    /// </summary>
    public string? Icd10Kodu { get; set; }

    public string? Tani { get; set; }
}

public class RecetePanelFiltreItemResponse
{
    public int No { get; set; }

    public string? Ad { get; set; }
}
