/*
 * A search body made of IstemciAnahtar and Arama, both nullable strings.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIlacAraRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? Arama { get; set; }
}
