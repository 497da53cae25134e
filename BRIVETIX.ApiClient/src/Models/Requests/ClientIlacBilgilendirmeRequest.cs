/*
 * Carries both an int Dil and a string DilKodu, and nothing in this type keeps the two consistent.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIlacBilgilendirmeRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? Barkod { get; set; }
    public int Dil { get; set; }
    public string? DilKodu { get; set; }
}
