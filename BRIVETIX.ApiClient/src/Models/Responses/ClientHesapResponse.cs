/*
 * Holds account data. The int ids IlNo and IlceNo sit next to the display names IlAd and IlceAd.
 * LisansKalanGun and LisansToplamGun are separate int? values; for example, 30 of 365 gives a
 * ratio of about 0.082, but any such ratio must allow for null or a zero total. ProfilFotoYol and
 * ProfilFotoSurum match ClientProfilFotoUploadResponse.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientHesapResponse
{
    public string? EczaneAd { get; set; }
    public string? FirmaAd { get; set; }
    public string? Telefon { get; set; }
    public string? CepTelefon { get; set; }
    public string? Adres { get; set; }
    public string? IlceAd { get; set; }
    public string? IlAd { get; set; }
    public bool Duzenlenebilir { get; set; }
    public int? IlNo { get; set; }
    public int? IlceNo { get; set; }
    public string? EczaciAdSoyad { get; set; }
    public string? LisansPaketAd { get; set; }
    public DateTime? SonGuncellemeTarih { get; set; }
    public string? Gln { get; set; }
    public string? EPosta { get; set; }
    public string? LisansDurum { get; set; }
    public int? LisansKalanGun { get; set; }
    public string? YenilemeIndirimMetni { get; set; }
    public int? LisansToplamGun { get; set; }
    public string? ProfilFotoYol { get; set; }
    public int? ProfilFotoSurum { get; set; }
}
