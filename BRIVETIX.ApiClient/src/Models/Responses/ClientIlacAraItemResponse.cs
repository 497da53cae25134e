/*
 * One search hit made of IlacAdi and Barkod, both nullable.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientIlacAraItemResponse
{
    public string? IlacAdi { get; set; }
    public string? Barkod { get; set; }
}
