using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Client store payment route, taken from <see cref="ApiConstants"/>.</summary>
internal static class ApiYollari
{
    public const string ClientMagazaSiparisOdemeBaslat = ApiConstants.Magaza.ClientSiparisOdemeBaslat;
}
