/*
 * Wraps a row list that starts empty and has no total count.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientIlacTarifOzellestirmeListeResponse
{
    public List<ClientIlacTarifOzellestirmeListeItemResponse> Items { get; set; } = new();
}
