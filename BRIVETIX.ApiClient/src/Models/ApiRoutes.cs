/*
 * Gathers route strings and the JSON media type into one class, most of them read straight from
 * ApiConstants so callers use a single source for paths. The const members are fixed at compile
 * time. The helper methods build record-specific paths from an int id, either by string.Format on
 * an ApiConstants template or by appending the id to a base path. The nested Client class groups a
 * second set of routes with its own media type constant.
 */
using System.Net.Mime;
using BRIVETIX.Shared.Constants;

namespace BRIVETIX.Shared.Models;

/// <summary>
/// Routes of the API client parts that name BRIVETIX.Shared.Models.ApiRoutes, taken from
/// <see cref="ApiConstants"/>; where it has none they follow its shape.
/// </summary>
internal static class ApiRoutes
{
    public const string MediaType = MediaTypeNames.Application.Json;
    /// <summary>
    /// This is the only route in the class written as a literal rather than read from ApiConstants.
    /// </summary>
    public const string CoreRoleYetkisi = "api/admin/roles/permissions";
    public const string ClientVademecumOneri = ApiConstants.ClientVademecum.Oneri;
    public const string ClientUygulamaHakkinda = ApiConstants.ClientUygulamaHakkinda.Get;
    public const string DestekTalepListe = ApiConstants.DestekTalepleri.Liste;
    public const string DuyurularListe = ApiConstants.Duyurular.Liste;
    public const string Permissions = ApiConstants.Auth.Permissions;
    public const string DashboardOzet = ApiConstants.Dashboard.Ozet;

    /// <summary>
    /// ApiConstants.DestekTalepleri.ById must contain the format item {0}; a template that uses {1}
    /// or higher throws FormatException. For example, with id 7 the {0} slot becomes 7.
    /// </summary>
    public static string DestekTalepDetail(int id) => string.Format(ApiConstants.DestekTalepleri.ById, id);
    /// <summary>
    /// Appends a slash and the id to Base, so id 42 gives Base followed by "/42"; a Base that
    /// already ends in a slash would produce a double slash.
    /// </summary>
    public static string DuyurularDetail(int id) => $"{ApiConstants.Duyurular.Base}/{id}";

    public static class Client
    {
        /// <summary>
        /// Holds the same value as the outer MediaType.
        /// </summary>
        public const string MediaTypeJson = MediaTypeNames.Application.Json;
        public const string MagazaUrunKaydet = ApiConstants.Magaza.UrunBase;
        public const string FirsatIlacAra = ApiConstants.ClientIlac.Ara;
        public const string FirsatFirmaAtama = ApiConstants.Firsatlar.FirmaAtama;
        public const string MagazaFavoriToggle = ApiConstants.Magaza.ClientFavoriToggle;
        public const string SyncAyarDefaults = ApiConstants.ClientAyar.SyncDefaults;

        /// <summary>
        /// Follows the same string.Format rule: SiparisMngOlustur needs a {0} slot for siparisId.
        /// </summary>
        public static string MngKargoGonderiOlusturUrl(int siparisId) => string.Format(ApiConstants.Magaza.SiparisMngOlustur, siparisId);
    }
}
