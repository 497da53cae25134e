/*
 * Holds IstemciAnahtar and Barkod, the same shape as the delete request.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIlacTarifOzellestirmeGetRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? Barkod { get; set; }
}
