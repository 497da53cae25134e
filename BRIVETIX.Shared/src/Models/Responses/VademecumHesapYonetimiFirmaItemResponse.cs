/*
 * Company row for account management, with contact, tax and location strings and an optional error
 * type and message for the row.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class VademecumHesapYonetimiFirmaItemResponse
{
    public int No { get; set; }

    /// <summary>
    /// Each non-nullable string here starts from the same ic.iu.r call.
    /// </summary>
    public string Ad { get; set; } = ic.iu.r();

    public string Telefon { get; set; } = ic.iu.r();

    public string CepTelefon { get; set; } = ic.iu.r();

    public string EPosta { get; set; } = ic.iu.r();

    public string VergiNumarasi { get; set; } = ic.iu.r();

    public string IlAd { get; set; } = ic.iu.r();

    public string IlceAd { get; set; } = ic.iu.r();

    public string? HataTipi { get; set; }

    public string? HataMesaji { get; set; }
}
