/*
 * Adet, Periyot and Doz are strings rather than numbers, and the int Dil travels alongside the
 * string DilKodu.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIlacKullanimBilgiRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? Barkod { get; set; }
    public string? Adet { get; set; }
    public string? Periyot { get; set; }
    public string? Doz { get; set; }
    public int Dil { get; set; }
    public string? DilKodu { get; set; }
}
