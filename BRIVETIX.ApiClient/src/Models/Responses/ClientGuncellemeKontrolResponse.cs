/*
 * GuncellemeVar and Zorunlu are independent flags, and the file details are all nullable. Because
 * DosyaBoyutu is a long?, sizes beyond the int range still fit.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientGuncellemeKontrolResponse
{
    public bool GuncellemeVar { get; set; }
    public bool Zorunlu { get; set; }
    public int? GuncellemeNo { get; set; }
    public string? YeniSurum { get; set; }
    public string? DosyaTipi { get; set; }
    public string? DosyaAdi { get; set; }
    public long? DosyaBoyutu { get; set; }
    public string? Sha256Hash { get; set; }
    public string? Aciklama { get; set; }
    public string? DegisiklikGunlugu { get; set; }
}
