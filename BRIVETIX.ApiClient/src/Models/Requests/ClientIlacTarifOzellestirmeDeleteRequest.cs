/*
 * Holds IstemciAnahtar and Barkod, the same shape as ClientIlacTarifOzellestirmeGetRequest.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIlacTarifOzellestirmeDeleteRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? Barkod { get; set; }
}
