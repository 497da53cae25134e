/*
 * Holds one set of texts keyed by DilKodu. Both the save request and
 * ClientIlacTarifOzellestirmeResponse use this type.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIlacTarifDilMetniDto
{
    public string? DilKodu { get; set; }
    public string? Endikasyon { get; set; }
    public string? KullanimTarifi { get; set; }
    public string? Uyari { get; set; }
    public string? Uvh { get; set; }
}
