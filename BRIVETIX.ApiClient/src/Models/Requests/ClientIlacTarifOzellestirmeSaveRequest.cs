using BRIVETIX.Shared.Models.IlacTarif;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// The save body holds a barcode, three selections from BRIVETIX.Shared.Models.IlacTarif, and
/// Metinler. Without the key and barcode it has the same shape as
/// ClientIlacTarifOzellestirmeResponse, and Metinler starts as an empty list.
/// </summary>
public class ClientIlacTarifOzellestirmeSaveRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? Barkod { get; set; }
    public IlacTarifAcTokSecimi AcTok { get; set; }
    public IlacTarifMetniSecimi TarifMetni { get; set; }
    public IlacTarifOzellestirmeKapsam Kapsam { get; set; }
    public List<ClientIlacTarifDilMetniDto> Metinler { get; set; } = new();
}
