/*
 * Holds a Kod and Tani pair; ClientIcd10TaniDetayResponse names the code Icd10Kodu instead.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIcd10TaniPayload
{
    public string? Kod { get; set; }
    public string? Tani { get; set; }
}
