/*
 * Holds the single flag HasOpenFeedback, which is false until set.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientIlacGeriBildirimDurumResponse
{
    public bool HasOpenFeedback { get; set; }
}
