/*
 * Recete is created with an empty ClientRecetePayload, so it starts non-null.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientReceteKaydetRequest
{
    public string? IstemciAnahtar { get; set; }
    public ClientRecetePayload Recete { get; set; } = new();
}
