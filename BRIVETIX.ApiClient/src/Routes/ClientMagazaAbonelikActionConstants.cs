using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>
/// The store-subscription actions a caller may name (compared lower-case) and the client route
/// each one is sent to.
/// </summary>
internal static class ClientMagazaAbonelikActionConstants
{
    public const string Abone = "abone";
    public const string Abonelikten_Cik = "abonelikten_cik";
    public const string Silindi = "silindi";

    public const string AbonePath = ApiConstants.Magaza.ClientAbonelikDevam;
    public const string AbonelikCikPath = ApiConstants.Magaza.ClientAbonelikDuraklat;
    public const string SilindiPath = ApiConstants.Magaza.ClientAbonelikIptal;
}
