/*
 * One list row with Barkod, IlacAdi and KullanimTarifi, all nullable.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientIlacTarifOzellestirmeListeItemResponse
{
    public string? Barkod { get; set; }
    public string? IlacAdi { get; set; }
    public string? KullanimTarifi { get; set; }
}
