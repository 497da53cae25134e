using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Information-notice update route; the id is appended.</summary>
internal static class BilgilendirmeApiPath
{
    public const string Update = ApiConstants.Bilgilendirme.Base + "/";
}
