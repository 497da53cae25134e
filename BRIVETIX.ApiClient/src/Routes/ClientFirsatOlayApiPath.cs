using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Client offer-event route.</summary>
internal static class ClientFirsatOlayApiPath
{
    public const string Create = ApiConstants.Firsatlar.ClientOlay;
}
