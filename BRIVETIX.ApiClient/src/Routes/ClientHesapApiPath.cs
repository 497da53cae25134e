using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Client account update route.</summary>
internal static class ClientHesapApiPath
{
    public const string SaveUser = ApiConstants.ClientHesap.Update;
}
