using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>User and client tariff-customisation routes, taken from <see cref="ApiConstants"/>.</summary>
internal static class AuthenticationEndpoints
{
    public const string Users = ApiConstants.Admin.Users;
    public const string ClientIlacTarifOzellestirmeKaydet = ApiConstants.ClientIlac.TarifOzellestirme;
    public const string ClientIlacTarifOzellestirmeSil = ApiConstants.ClientIlac.TarifOzellestirmeDelete;
}
