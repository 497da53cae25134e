/*
 * Every field of this account update body is nullable. Il and Ilce correspond to IlNo and IlceNo
 * in ClientHesapResponse, and EczaciAd and EczaciSoyad are separate here, while the response has a
 * single EczaciAdSoyad.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientHesapUpdateRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? Gln { get; set; }
    public string? EczaneAd { get; set; }
    public string? EczaciAd { get; set; }
    public string? EczaciSoyad { get; set; }
    public string? Telefon { get; set; }
    public string? CepTelefon { get; set; }
    public string? EPosta { get; set; }
    public string? Adres { get; set; }
    public int? Il { get; set; }
    public int? Ilce { get; set; }
}
