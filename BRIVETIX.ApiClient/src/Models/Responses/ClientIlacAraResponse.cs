/*
 * ToplamSayi is a separate int, not derived from Items.Count, so the two can differ.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientIlacAraResponse
{
    public List<ClientIlacAraItemResponse> Items { get; set; } = new();
    public int ToplamSayi { get; set; }
}
