/*
 * Names the code Icd10Kodu, where ClientIcd10TaniPayload uses Kod.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientIcd10TaniDetayResponse
{
    public string? Icd10Kodu { get; set; }
    public string? Tani { get; set; }
}
