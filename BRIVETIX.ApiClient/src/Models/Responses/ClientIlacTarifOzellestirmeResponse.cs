/*
 * HasKayit sits beside the same selections and Metinler list that
 * ClientIlacTarifOzellestirmeSaveRequest sends. This lets a fetched record be copied into a save
 * request by setting IstemciAnahtar and Barkod.
 */
using BRIVETIX.Shared.Models.IlacTarif;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.Shared.Models.Responses;

public class ClientIlacTarifOzellestirmeResponse
{
    public bool HasKayit { get; set; }
    public IlacTarifAcTokSecimi AcTok { get; set; }
    public IlacTarifMetniSecimi TarifMetni { get; set; }
    public IlacTarifOzellestirmeKapsam Kapsam { get; set; }
    public List<ClientIlacTarifDilMetniDto> Metinler { get; set; } = new();
}
