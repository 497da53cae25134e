/*
 * Holds the same two fields and types as the photo fields in ClientHesapResponse.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientProfilFotoUploadResponse
{
    public string? ProfilFotoYol { get; set; }
    public int? ProfilFotoSurum { get; set; }
}
