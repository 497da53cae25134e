/*
 * Holds IstemciAnahtar and DilKodu; unlike the Get request, it carries no barcode.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIlacTarifOzellestirmeListeRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? DilKodu { get; set; }
}
