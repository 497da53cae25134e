using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Dealer update route; the id is appended.</summary>
internal static class BayiApiPath
{
    public const string Update = ApiConstants.Bayi.Base + "/";
}
