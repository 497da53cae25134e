/*
 * Holds only IstemciAnahtar and Barkod, both nullable strings.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIlacGeriBildirimDurumRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? Barkod { get; set; }
}
