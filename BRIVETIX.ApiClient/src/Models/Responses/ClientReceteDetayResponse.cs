/*
 * Holds a stored prescription as it is returned. It has the ClientRecetePayload header fields,
 * with the prices flattened into nullable decimals instead of a nested FiyatBilgisi. It adds No,
 * Versiyon, OncekiVersiyonReceteNo and IlacSayisi. IlacSayisi is a separate int that is not
 * computed from IlacListesi, so the list can be null while the count is nonzero.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientReceteDetayResponse
{
    public int No { get; set; }
    public string? EReceteNumara { get; set; }
    public string? ProtokolNumara { get; set; }
    public string? Turu { get; set; }
    public string? TcKimlik { get; set; }
    public string? SahipAdSoyad { get; set; }
    public string? DoktorAdSoyad { get; set; }
    public DateTime? Tarih { get; set; }
    public DateTime? IlacTarihi { get; set; }
    public string? TeslimAlanTc { get; set; }
    public string? TeslimAlanAdSoyad { get; set; }
    public string? IlaclariTeslimAlan { get; set; }
    public string? ProvizyonTipi { get; set; }
    public string? TesisKodu { get; set; }
    public string? ReceteAltTuru { get; set; }
    public string? HastaTuru { get; set; }
    public string? DipTescNo { get; set; }
    public string? DoktorTipi { get; set; }
    public string? DrDipNo { get; set; }
    public string? Brans { get; set; }
    public string? Sertifika { get; set; }
    public string? UyariKodu { get; set; }
    /// <summary>
    /// These two flags are bool? here but plain bool in ClientRecetePayload, so a null must be
    /// resolved when the record is copied back into a payload.
    /// </summary>
    public bool? Karekodlu { get; set; }
    public bool? SiraliDagitim { get; set; }
    public string? Kapsam { get; set; }
    public string? KarekodDurumu { get; set; }
    /// <summary>
    /// ReceteNo is a string like the payload's, while No is an int and OncekiVersiyonReceteNo is an
    /// int?.
    /// </summary>
    public string? ReceteNo { get; set; }
    /// <summary>
    /// Versiyon matches the int Versiyon that ClientReceteKaydetResponse returns after a save.
    /// </summary>
    public int Versiyon { get; set; }
    public int? OncekiVersiyonReceteNo { get; set; }
    /// <summary>
    /// These twelve price fields share their names with ClientReceteFiyatPayload but are nullable
    /// here, so the payload's zero defaults do not distinguish a missing value from a real zero.
    /// </summary>
    public decimal? ReceteKatkiPayiElden { get; set; }
    public decimal? ReceteKatkiPayiMaastan { get; set; }
    public decimal? MuayeneKatkiPayiElden { get; set; }
    public decimal? MuayeneKatkiPayiMaastan { get; set; }
    public decimal? EzcaneIndirimTutari { get; set; }
    public decimal? EzcaneOdenmesiGerekenToplamTutar { get; set; }
    public decimal? IlKatkiPayiMaastan { get; set; }
    public decimal? FiyatFarki { get; set; }
    public decimal? KdvYuzdeSekiz { get; set; }
    public decimal? KdvYuzdeOnSekiz { get; set; }
    public decimal? ToplamTutar { get; set; }
    public decimal? OdenecekTutar { get; set; }
    public int IlacSayisi { get; set; }
    public List<ClientReceteIlacDetayResponse>? IlacListesi { get; set; }
    public List<ClientIcd10TaniDetayResponse>? Icd10TaniListesi { get; set; }
}
