using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Create routes of app updates and contracts, taken from <see cref="ApiConstants"/>.</summary>
internal static class BrivetixApiEndpoint
{
    public const string VersiyonGuncellemeNotlari = ApiConstants.UygulamaGuncelleme.Base;
    public const string SozlesmeGetir = ApiConstants.Sozlesmeler.Base;
}
