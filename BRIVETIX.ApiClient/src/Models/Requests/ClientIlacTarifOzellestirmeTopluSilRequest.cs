namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Holds IstemciAnahtar plus a list of barcodes that starts empty, rather than a single Barkod.
/// </summary>
public class ClientIlacTarifOzellestirmeTopluSilRequest
{
    public string? IstemciAnahtar { get; set; }
    public List<string> Barkodlar { get; set; } = new();
}
