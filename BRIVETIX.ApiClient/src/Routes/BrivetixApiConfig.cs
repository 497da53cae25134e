using System.Net.Mime;
using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Form field names, media type and route of the client profile-photo upload.</summary>
internal static class BrivetixApiConfig
{
    public const string FormIstemciAnahtar = "istemciAnahtar";
    public const string FormFile = "file";
    public const string ImageJpegMediaType = MediaTypeNames.Image.Jpeg;
    public const string ClientProfilFotoUploadPath = ApiConstants.ClientHesap.ProfilFotoUpload;
}
