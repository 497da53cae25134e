/*
 * The admin-panel members of IBrivetixApiClient that no part wrote under their interface name.
 * Where a part already holds the call under another name (or a private *InternalAsync body), the
 * member forwards to it; the rest send to their ApiConstants route. Routes ApiConstants lacks
 * (company settings, medicine, lookups, key detail, update assignments) follow its shape.
 */
using BRIVETIX.Shared.Constants;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient
{
    #region Auth / kullanıcılar / roller

    /// <summary>
    /// The anonymous object is serialized with the shared web options into a body with username,
    /// password and rememberMe keys. The LoginResponse is only returned: nothing here stores a
    /// token, so later authorized calls depend on the caller invoking SetBearerToken.
    /// </summary>
    public Task<ApiResponse<LoginResponse>> LoginAsync(string username, string password, bool rememberMe = false, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<LoginResponse>(HttpMethod.Post, ApiConstants.Auth.Login, cancellationToken, Json(new { username, password, rememberMe }));

    /// <summary>
    /// GET with no body. The data is typed object, which System.Text.Json fills with a JsonElement,
    /// so callers have to read its shape themselves.
    /// </summary>
    public Task<ApiResponse<object>> ValidateTokenAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<object>(HttpMethod.Get, ApiConstants.Auth.Validate, cancellationToken);

    /// <summary>
    /// POST with no body at all; the reply's data is left untyped as object.
    /// </summary>
    public Task<ApiResponse<object>> RecordPanelLogoutAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<object>(HttpMethod.Post, ApiConstants.Auth.PanelLogout, cancellationToken);

    /// <summary>
    /// These keep the interface names and forward unchanged to calls already written under other
    /// names; nothing is added or transformed on the way.
    /// </summary>
    public Task<ApiResponse<DashboardOzetResponse>> GetDashboardOzetAsync(CancellationToken cancellationToken = default) => DashboardOzetAsync(cancellationToken);
    public Task<ApiResponse<PermissionsResponse>> GetCurrentUserPermissionsAsync(CancellationToken cancellationToken = default) => PermissionsAsync(cancellationToken);

    /// <summary>
    /// GET with no body that reads the role list in one reply.
    /// </summary>
    public Task<ApiResponse<IReadOnlyList<RoleListItemResponse>>> GetRolesAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<RoleListItemResponse>>(HttpMethod.Get, ApiConstants.Admin.Roles, cancellationToken);

    /// <summary>
    /// The role permission update and the two user lookups below forward straight to existing
    /// members, with the ids and permission list passed through unchanged.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateRolePermissionsAsync(int roleId, IReadOnlyList<string> permissions, CancellationToken cancellationToken = default) => SaveRolePermissionsAsync(roleId, permissions, cancellationToken);
    public Task<ApiResponse<UserDetailResponse>> GetUserByIdAsync(int userId, CancellationToken cancellationToken = default) => GetUserDetailAsync(userId, cancellationToken);
    public Task<ApiResponse<UserPermissionsDetailResponse>> GetUserPermissionsAsync(int userId, CancellationToken cancellationToken = default) => GetUserPermissionsDetailAsync(userId, cancellationToken);

    /// <summary>
    /// GET with no body; the catalog is read as a flat list.
    /// </summary>
    public Task<ApiResponse<IReadOnlyList<PermissionCatalogItemResponse>>> GetPermissionCatalogAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<PermissionCatalogItemResponse>>(HttpMethod.Get, ApiConstants.Admin.PermissionCatalog, cancellationToken);

    /// <summary>
    /// Every literal {id} in the UserPermissionsCopy template becomes the target user id, while the
    /// source user and the mode travel in the body as a UserModePair. For target 12, a template
    /// containing /{id}/ yields /12/.
    /// </summary>
    public Task<ApiResponse<bool>> CopyUserPermissionsAsync(int targetUserId, int sourceUserId, string mode, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<bool>(HttpMethod.Post, ApiConstants.Admin.UserPermissionsCopy.Replace("{id}", targetUserId.ToString()), cancellationToken, Json(new UserModePair<int, string>(sourceUserId, mode)));

    /// <summary>
    /// Same {id} substitution, using the role id; a GET with no body that reads a plain list of
    /// ints.
    /// </summary>
    public Task<ApiResponse<IReadOnlyList<int>>> GetUserIdsByRoleAsync(int roleId, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<int>>(HttpMethod.Get, ApiConstants.Admin.RoleUserIds.Replace("{id}", roleId.ToString()), cancellationToken);

    #endregion

    #region Firma ayarları / veri gönderim

    /// <summary>
    /// The path is built here as Firma.Base/firmaNo/ayar, so firmaNo 5 gives Firma.Base/5/ayar.
    /// </summary>
    public Task<ApiResponse<AyarListeResponse>> GetFirmaAyarAsync(int firmaNo, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<AyarListeResponse>(HttpMethod.Get, $"{ApiConstants.Firma.Base}/{firmaNo}/ayar", cancellationToken);

    /// <summary>
    /// Same Firma.Base/firmaNo/ayar path as the read above, now sent as a PUT with the settings
    /// request as a JSON body that keeps its DTO type.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateFirmaAyarAsync(int firmaNo, SaveAyarDegerleriRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<bool>(HttpMethod.Put, $"{ApiConstants.Firma.Base}/{firmaNo}/ayar", cancellationToken, Json(request));

    /// <summary>
    /// These six keep the interface names while the work sits in firma members with other names;
    /// for example, FirmaToggleCokmeRaporuGonderAsync reaches
    /// FirmaManuelVeriGonderimiIzniAyarlaAsync. Arguments pass through in the same order, including
    /// the nullable range bounds and date.
    /// </summary>
    public Task<ApiResponse<FirmaVeriGonderimListeResponse>> GetFirmaVeriGonderimListeAsync(int? ilNo, string lisansDurum, CancellationToken cancellationToken = default) => GetFirmaVeriGonderimListeInternalAsync(ilNo, lisansDurum, cancellationToken);
    public Task<ApiResponse<bool>> FirmaToggleVeriGonderimAsync(int id, bool veriGonderebilir, CancellationToken cancellationToken = default) => FirmaVeriGonderimiAyarlaAsync(id, veriGonderebilir, cancellationToken);
    public Task<ApiResponse<bool>> FirmaToggleEldenSatisBayrakAsync(int id, string bayrak, bool deger, CancellationToken cancellationToken = default) => FirmaBayrakGuncelleAsync(id, bayrak, deger, cancellationToken);
    public Task<ApiResponse<bool>> FirmaSetReceteBeklemeAraligiAsync(int id, int? minSn, int? maxSn, CancellationToken cancellationToken = default) => FirmaManuelReceteSNAraligiGuncelleAsync(id, minSn, maxSn, cancellationToken);
    public Task<ApiResponse<bool>> FirmaSetReceteTarihFiltresiAsync(int id, DateTime? tarih, CancellationToken cancellationToken = default) => FirmaManuelReceteSonGonderimTarihiAyarlaAsync(id, tarih, cancellationToken);
    public Task<ApiResponse<bool>> FirmaToggleCokmeRaporuGonderAsync(int id, bool cokmeRaporuGonder, CancellationToken cancellationToken = default) => FirmaManuelVeriGonderimiIzniAyarlaAsync(id, cokmeRaporuGonder, cancellationToken);

    /// <summary>
    /// The body holds veriGonderebilir and firmaNoListesi; a null list is written as JSON null, and
    /// the int in the reply is read as returned.
    /// </summary>
    public Task<ApiResponse<int>> FirmaTopluVeriGonderimAyarAsync(bool veriGonderebilir, IReadOnlyList<int> firmaNoListesi, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<int>(HttpMethod.Post, ApiConstants.FirmaVeriGonderimYonetimi.TopluVeriGonderimAyar, cancellationToken, Json(new { veriGonderebilir, firmaNoListesi }));

    /// <summary>
    /// The four optional flags come after cancellationToken, so a caller that sets one generally
    /// passes it by name.
    /// </summary>
    public async Task<ApiResponse<int>> FirmaTopluGonderimAyarlariAsync(bool? veriGonderebilir, int? minSn, int? maxSn, DateTime? tarih, IReadOnlyList<int> firmaNoListesi, CancellationToken cancellationToken = default, bool? eldenSatisVeriGonderebilir = null, bool? normalEldenSatisBarkodTakipAktif = null, bool? eldenSatisVademecumVeriGonderebilir = null, bool? cokmeRaporuGonder = null)
    {
        // All nine settings share one body. Values left null are still written as JSON null
        // because the web defaults do not skip nulls. tarih is written as a full ISO 8601
        // date-time, unlike the yyyy-MM-dd form that Query uses.
        var content = Json(new { veriGonderebilir, minSn, maxSn, tarih, firmaNoListesi, eldenSatisVeriGonderebilir, normalEldenSatisBarkodTakipAktif, eldenSatisVademecumVeriGonderebilir, cokmeRaporuGonder });
        return await ExecuteWithResponseAsync<int>(HttpMethod.Post, ApiConstants.FirmaVeriGonderimYonetimi.TopluGonderimAyarlari, cancellationToken, content);
    }

    #endregion

    #region Vademecum manuel gönderim / manuel elden satış / hesap yönetimi

    public Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>> GetFirmaManuelVademecumIllerAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>(HttpMethod.Get, "api/firmamanuelvademecum/iller", cancellationToken);

    /// <summary>
    /// Null ilNo or ilceNo and an empty search are dropped from the query, while page and pageSize,
    /// being plain ints, are always sent, even as 0. For example, (null, 7, "", 1, 20) gives
    /// ?ilceNo=7&amp;page=1&amp;pageSize=20.
    /// </summary>
    public Task<ApiResponse<FirmaManuelVademecumFirmalarResponse>> GetFirmaManuelVademecumFirmalarAsync(int? ilNo, int? ilceNo, string search, int page, int pageSize, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<FirmaManuelVademecumFirmalarResponse>(HttpMethod.Get, Query(ApiConstants.FirmaManuelVademecum.GetFirmalar, ("ilNo", ilNo), ("ilceNo", ilceNo), ("search", search), ("page", page), ("pageSize", pageSize)), cancellationToken);

    /// <summary>
    /// firmaNo is an int and therefore always in the query; firmaNo 8 gives ?firmaNo=8.
    /// </summary>
    public Task<ApiResponse<FirmaManuelVademecumRecetelerResponse>> GetFirmaManuelVademecumRecetelerAsync(int firmaNo, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<FirmaManuelVademecumRecetelerResponse>(HttpMethod.Get, Query(ApiConstants.FirmaManuelVademecum.GetFirmaReceteler, ("firmaNo", firmaNo)), cancellationToken);

    /// <summary>
    /// ilNo is required here, unlike in the firma list, and always appears in the query.
    /// </summary>
    public Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>> GetFirmaManuelVademecumIlcelerAsync(int ilNo, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>(HttpMethod.Get, Query(ApiConstants.FirmaManuelVademecum.GetIlceler, ("ilNo", ilNo)), cancellationToken);

    /// <summary>
    /// POST whose body is only firmaNo; the reply's data is untyped object.
    /// </summary>
    public Task<ApiResponse<object>> FirmaManuelVademecumBaslatGonderimAsync(int firmaNo, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<object>(HttpMethod.Post, ApiConstants.FirmaManuelVademecum.BaslatGonderim, cancellationToken, Json(new { firmaNo }));

    /// <summary>
    /// The selected receteNoListesi travels with firmaNo in one body; a null list is written as
    /// JSON null.
    /// </summary>
    public Task<ApiResponse<object>> FirmaManuelVademecumBaslatSecilenReceteleriGonderAsync(int firmaNo, IReadOnlyList<int> receteNoListesi, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<object>(HttpMethod.Post, ApiConstants.FirmaManuelVademecum.BaslatSecilenReceteleriGonder, cancellationToken, Json(new { firmaNo, receteNoListesi }));

    /// <summary>
    /// Status reading forwards to an existing member with firmaNo unchanged.
    /// </summary>
    public Task<ApiResponse<FirmaManuelVademecumGonderimDurumResponse>> FirmaManuelVademecumGonderimDurumAsync(int firmaNo, CancellationToken cancellationToken = default) => FirmaManuelVademecumGonderimDurumuGetirAsync(firmaNo, cancellationToken);

    /// <summary>
    /// Same query rules as the vademecum firma list, plus filtre, which is omitted while it keeps
    /// its null default or is empty.
    /// </summary>
    public Task<ApiResponse<FirmaManuelEldenSatisFirmalarResponse>> GetFirmaManuelEldenSatisFirmalarAsync(int? ilNo, int? ilceNo, string search, int page, int pageSize, string filtre = null, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<FirmaManuelEldenSatisFirmalarResponse>(HttpMethod.Get, Query(ApiConstants.FirmaManuelEldenSatis.GetFirmalar, ("ilNo", ilNo), ("ilceNo", ilceNo), ("search", search), ("page", page), ("pageSize", pageSize), ("filtre", filtre)), cancellationToken);

    /// <summary>
    /// firmaNo is always in the query; filtre appears only when it is non-empty.
    /// </summary>
    public Task<ApiResponse<FirmaManuelEldenSatisKayitlarResponse>> GetFirmaManuelEldenSatisKayitlarAsync(int firmaNo, string filtre, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<FirmaManuelEldenSatisKayitlarResponse>(HttpMethod.Get, Query(ApiConstants.FirmaManuelEldenSatis.GetKayitlar, ("firmaNo", firmaNo), ("filtre", filtre)), cancellationToken);

    /// <summary>
    /// Send, reset and delete differ only in the ApiConstants route handed to EldenSatisIslemAsync;
    /// the body and result type are the same for all three.
    /// </summary>
    public Task<ApiResponse<FirmaManuelEldenSatisIslemResponse>> FirmaManuelEldenSatisGonderAsync(int firmaNo, IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken = default) => EldenSatisIslemAsync(ApiConstants.FirmaManuelEldenSatis.Gonder, firmaNo, eldenSatisNoListesi, cancellationToken);
    public Task<ApiResponse<FirmaManuelEldenSatisIslemResponse>> FirmaManuelEldenSatisSifirlaAsync(int firmaNo, IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken = default) => EldenSatisIslemAsync(ApiConstants.FirmaManuelEldenSatis.Sifirla, firmaNo, eldenSatisNoListesi, cancellationToken);
    public Task<ApiResponse<FirmaManuelEldenSatisIslemResponse>> FirmaManuelEldenSatisSilAsync(int firmaNo, IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken = default) => EldenSatisIslemAsync(ApiConstants.FirmaManuelEldenSatis.Sil, firmaNo, eldenSatisNoListesi, cancellationToken);

    /// <summary>
    /// Posts firmaNo and eldenSatisNoListesi with the shared web options to whichever route the
    /// caller picked.
    /// </summary>
    private Task<ApiResponse<FirmaManuelEldenSatisIslemResponse>> EldenSatisIslemAsync(string path, int firmaNo, IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken)
        => ExecuteWithResponseAsync<FirmaManuelEldenSatisIslemResponse>(HttpMethod.Post, path, cancellationToken, Json(new { firmaNo, eldenSatisNoListesi }));

    /// <summary>
    /// hataTipi is passed as null for the two account lists, so Query drops it; only the
    /// olusturulamayanlar list can filter by it.
    /// </summary>
    public Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesabiOlmayanlarAsync(int? ilNo, int? ilceNo, string search, int page, int pageSize, CancellationToken cancellationToken = default)
        => VademecumListeAsync(ApiConstants.VademecumHesapYonetimi.GetHesabiOlmayanlar, ilNo, ilceNo, null, search, page, pageSize, cancellationToken);

    public Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesabiOlanlarAsync(int? ilNo, int? ilceNo, string search, int page, int pageSize, CancellationToken cancellationToken = default)
        => VademecumListeAsync(ApiConstants.VademecumHesapYonetimi.GetHesabiOlanlar, ilNo, ilceNo, null, search, page, pageSize, cancellationToken);

    /// <summary>
    /// Even here, a null or empty hataTipi is left out of the query rather than sent blank.
    /// </summary>
    public Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumOlusturulamayanlarAsync(int? ilNo, int? ilceNo, string hataTipi, string search, int page, int pageSize, CancellationToken cancellationToken = default)
        => VademecumListeAsync(ApiConstants.VademecumHesapYonetimi.GetOlusturulamayanlar, ilNo, ilceNo, hataTipi, search, page, pageSize, cancellationToken);

    /// <summary>
    /// Parameters are listed with page and pageSize first, so those two lead the query. For page 2,
    /// pageSize 50, ilNo 34 and nothing else, the path ends ?page=2&amp;pageSize=50&amp;ilNo=34.
    /// </summary>
    private Task<ApiResponse<VademecumHesapYonetimiListeResponse>> VademecumListeAsync(string path, int? ilNo, int? ilceNo, string? hataTipi, string search, int page, int pageSize, CancellationToken cancellationToken)
        => ExecuteWithResponseAsync<VademecumHesapYonetimiListeResponse>(HttpMethod.Get, Query(path, ("page", page), ("pageSize", pageSize), ("ilNo", ilNo), ("ilceNo", ilceNo), ("hataTipi", hataTipi), ("search", search)), cancellationToken);

    /// <summary>
    /// GET with no body that reads the grouped error types.
    /// </summary>
    public Task<ApiResponse<VademecumHesapYonetimiHataTipiGruplariResponse>> GetVademecumHataTipiGruplariAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<VademecumHesapYonetimiHataTipiGruplariResponse>(HttpMethod.Get, ApiConstants.VademecumHesapYonetimi.GetHataTipiGruplari, cancellationToken);

    /// <summary>
    /// POST whose body is only firmaNo; the reply's data is untyped object.
    /// </summary>
    public Task<ApiResponse<object>> VademecumOlusturHesapAsync(int firmaNo, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<object>(HttpMethod.Post, ApiConstants.VademecumHesapYonetimi.OlusturHesap, cancellationToken, Json(new { firmaNo }));

    /// <summary>
    /// firmaNo goes into the query of a GET with no body.
    /// </summary>
    public Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>> GetVademecumFirmaBilgiAsync(int firmaNo, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<VademecumHesapYonetimiFirmaBilgiResponse>(HttpMethod.Get, Query(ApiConstants.VademecumHesapYonetimi.GetFirmaBilgi, ("firmaNo", firmaNo)), cancellationToken);

    /// <summary>
    /// Reads the error detail into the same VademecumHesapYonetimiFirmaBilgiResponse type as the
    /// firma info call, with firmaNo in the query.
    /// </summary>
    public Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>> GetVademecumHataDetayAsync(int firmaNo, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<VademecumHesapYonetimiFirmaBilgiResponse>(HttpMethod.Get, Query(ApiConstants.VademecumHesapYonetimi.HataDetay, ("firmaNo", firmaNo)), cancellationToken);

    /// <summary>
    /// Forwards to UpdateCompanyContactAsync with the four contact strings in the same order.
    /// </summary>
    public Task<ApiResponse<bool>> VademecumGuncelleFirmaBilgiAsync(int firmaNo, string telefon, string cepTelefon, string ePosta, string vergiNumarasi, CancellationToken cancellationToken = default)
        => UpdateCompanyContactAsync(firmaNo, telefon, cepTelefon, ePosta, vergiNumarasi, cancellationToken);

    #endregion

    #region İstemci / genel ayar / redis

    /// <summary>
    /// These members rename existing istemci calls; each forwards its id, istemciNo or request
    /// unchanged.
    /// </summary>
    public Task<ApiResponse<IstemciListeResponse>> GetIstemciListeAsync(IstemciListeRequest request, CancellationToken cancellationToken = default) => PostIstemciListeAsync(request, cancellationToken);
    public Task<ApiResponse<IstemciDetailResponse>> GetIstemciByIdAsync(int id, CancellationToken cancellationToken = default) => GetIstemciDetailInternalAsync(id, cancellationToken);
    public Task<ApiResponse<bool>> UpdateIstemciAsync(int id, CreateIstemciRequest request, CancellationToken cancellationToken = default) => CreateIstemciAsync(id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteIstemciAsync(int id, CancellationToken cancellationToken = default) => TopluSilKrosuprDozFormByIlacFirmaAsync(id, cancellationToken);
    public Task<ApiResponse<AyarListeResponse>> GetIstemciAyarAsync(int istemciNo, CancellationToken cancellationToken = default) => GetAyarlarByIstemciNoInternalAsync(istemciNo, cancellationToken);
    public Task<ApiResponse<bool>> UpdateIstemciAyarAsync(int istemciNo, SaveAyarDegerleriRequest request, CancellationToken cancellationToken = default) => SaveAyarDegerleriAsync(istemciNo, request, cancellationToken);

    /// <summary>
    /// GET with no body that returns the whole general settings list in one reply.
    /// </summary>
    public Task<ApiResponse<GenelAyarListeResponse>> GetGenelAyarListeAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<GenelAyarListeResponse>(HttpMethod.Get, ApiConstants.GenelAyar.Liste, cancellationToken);

    /// <summary>
    /// Forwards id and request unchanged to GenelAyarGuncelleAsync.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateGenelAyarAsync(int id, GenelAyarGuncelleRequest request, CancellationToken cancellationToken = default) => GenelAyarGuncelleAsync(id, request, cancellationToken);

    /// <summary>
    /// GET with no body reading the current status.
    /// </summary>
    public Task<ApiResponse<RedisDurumResponse>> GetRedisDurumAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<RedisDurumResponse>(HttpMethod.Get, ApiConstants.RedisYonetim.Durum, cancellationToken);

    /// <summary>
    /// The connection test forwards to an existing member; the reconnect below posts with no body,
    /// and both read RedisBaglantiTestResponse.
    /// </summary>
    public Task<ApiResponse<RedisBaglantiTestResponse>> RedisBaglantiTestAsync(CancellationToken cancellationToken = default) => RedisBaglantiTestiAsync(cancellationToken);

    public Task<ApiResponse<RedisBaglantiTestResponse>> RedisYenidenBaglanAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<RedisBaglantiTestResponse>(HttpMethod.Post, ApiConstants.RedisYonetim.YenidenBaglan, cancellationToken);

    /// <summary>
    /// Defaults are page 1, pageSize 25 and includeTotal false. The bool goes through
    /// Convert.ToString, so it appears as includeTotal=False or True. An empty pattern is dropped,
    /// and a pattern of a b is escaped to pattern=a%20b.
    /// </summary>
    public Task<ApiResponse<RedisKeyListeResponse>> GetRedisKeysAsync(string pattern, int page = 1, int pageSize = 25, bool includeTotal = false, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<RedisKeyListeResponse>(HttpMethod.Get, Query(ApiConstants.RedisYonetim.Keys, ("pattern", pattern), ("page", page), ("pageSize", pageSize), ("includeTotal", includeTotal)), cancellationToken);

    /// <summary>
    /// The key travels in the query under Keys/detay, so characters such as / or ? in a key are
    /// escaped instead of changing the path.
    /// </summary>
    public Task<ApiResponse<RedisKeyDetailResponse>> GetRedisKeyDetailAsync(string key, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<RedisKeyDetailResponse>(HttpMethod.Get, Query($"{ApiConstants.RedisYonetim.Keys}/detay", ("key", key)), cancellationToken);

    /// <summary>
    /// DELETE on the Keys route with the key in the query; a null or empty key drops the parameter,
    /// leaving a DELETE on the bare Keys route.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteRedisKeyAsync(string key, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<bool>(HttpMethod.Delete, Query(ApiConstants.RedisYonetim.Keys, ("key", key)), cancellationToken);

    /// <summary>
    /// POST with no body; prefix cleanup and the full cleanup below both read
    /// RedisPatternSilResponse.
    /// </summary>
    public Task<ApiResponse<RedisPatternSilResponse>> RedisTemizlePrefixAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<RedisPatternSilResponse>(HttpMethod.Post, ApiConstants.RedisYonetim.TemizlePrefix, cancellationToken);

    /// <summary>
    /// Full cleanup forwards to RedisCacheTemizleAsync and shares the prefix cleanup's result type.
    /// </summary>
    public Task<ApiResponse<RedisPatternSilResponse>> RedisTemizleTumuAsync(CancellationToken cancellationToken = default) => RedisCacheTemizleAsync(cancellationToken);

    #endregion

    #region İlaç / ilaç firma tavsiye / reklam / duyuru / bilgilendirme / bildirim

    public Task<ApiResponse<IlacListeResponse>> GetIlacListeAsync(IlacListeRequest request, CancellationToken cancellationToken = default) => GetIlacListesiInternalAsync(request, cancellationToken);
    /// <summary>
    /// Goes through the CRUD helper with a literal base, giving GET api/ilac/id.
    /// </summary>
    public Task<ApiResponse<IlacDetailResponse>> GetIlacByIdAsync(int id, CancellationToken cancellationToken = default) => GetAsync<IlacDetailResponse>("api/ilac", id, cancellationToken);
    public Task<ApiResponse<bool>> UpdateIlacAsync(int id, CreateIlacRequest request, CancellationToken cancellationToken = default) => CreateIlacAsync(id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteIlacAsync(int id, CancellationToken cancellationToken = default) => Delete9Async(id, cancellationToken);

    public Task<ApiResponse<IlacFirmaTavsiyeListeResponse>> GetIlacFirmaTavsiyeListeAsync(IlacFirmaTavsiyeListeRequest request, CancellationToken cancellationToken = default) => GetIlacFirmaTavsiyeListesiInternalAsync(request, cancellationToken);
    public Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> GetIlacFirmaTavsiyeByIdAsync(int id, CancellationToken cancellationToken = default) => GetIlacFirmaTavsiyeDetailInternalAsync(id, cancellationToken);
    public Task<ApiResponse<bool>> UpdateIlacFirmaTavsiyeAsync(int id, CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default) => CreateIlacFirmaTavsiyeAsync(id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteIlacFirmaTavsiyeAsync(int id, CancellationToken cancellationToken = default) => DeleteKrosuprDozFormAsync(id, cancellationToken);
    public Task<ApiResponse<int>> DeleteIlacFirmaTavsiyeBulkAsync(IlacFirmaTavsiyeTopluSilRequest request, CancellationToken cancellationToken = default) => TopluSilKrosuprDozFormTavsiyeByIlacFirmaAsync(request, cancellationToken);
    public Task<ApiResponse<IReadOnlyList<int>>> GetIlacFirmaTavsiyeSecimIdsAsync(IlacFirmaTavsiyeSecimIdsRequest request, CancellationToken cancellationToken = default) => GetIlacFirmaTavsiyeSecimIdsInternalAsync(request, cancellationToken);

    /// <summary>
    /// These rename existing reklam and duyuru members, and arguments go through unchanged.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateReklamlarAsync(int id, CreateReklamlarRequest request, CancellationToken cancellationToken = default) => CreateReklamlarAsync(id, request, cancellationToken);
    public Task<ApiResponse<DuyurularListeResponse>> GetDuyurularListeAsync(DuyurularListeRequest request, CancellationToken cancellationToken = default) => DuyurularListeAsync(request, cancellationToken);
    public Task<ApiResponse<DuyurularDetailResponse>> GetDuyurularByIdAsync(int id, CancellationToken cancellationToken = default) => DuyurularDetailAsync(id, cancellationToken);

    /// <summary>
    /// The path is Bilgilendirme.Base/firma-lookup; an empty search sends no query string at all.
    /// </summary>
    public Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>> GetBilgilendirmeFirmaLookupAsync(string search, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<SelectLookupItemResponse>>(HttpMethod.Get, Query($"{ApiConstants.Bilgilendirme.Base}/firma-lookup", ("search", search)), cancellationToken);

    /// <summary>
    /// Same as the firma lookup but under istemci-lookup.
    /// </summary>
    public Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>> GetBilgilendirmeIstemciLookupAsync(string search, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<SelectLookupItemResponse>>(HttpMethod.Get, Query($"{ApiConstants.Bilgilendirme.Base}/istemci-lookup", ("search", search)), cancellationToken);

    /// <summary>
    /// Notification detail and the read-state change forward to existing members with the same
    /// number.
    /// </summary>
    public Task<ApiResponse<UserBildirimDetailResponse>> GetUserBildirimByIdAsync(int id, CancellationToken cancellationToken = default) => GetUserBildirimDetayAsync(id, cancellationToken);
    public Task<ApiResponse<bool>> UserBildirimOkunmaDurumDegistirAsync(int userBildirimNo, CancellationToken cancellationToken = default) => MarkNotificationReadAsync(userBildirimNo, cancellationToken);

    #endregion

    #region Uygulama güncelleme / çökme raporu

    public Task<ApiResponse<UygulamaGuncellemeDetailResponse>> UploadGuncellemeDosyaAsync(int id, Stream fileStream, string fileName, CancellationToken cancellationToken = default) => UploadAppUpdateFileAsync(id, fileStream, fileName, cancellationToken);

    /// <summary>
    /// string.Format fills the Atamalar template with id; GET with no body.
    /// </summary>
    public Task<ApiResponse<IReadOnlyList<FirmaGuncellemeAtamaResponse>>> GetGuncellemeAtamalarAsync(int id, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<FirmaGuncellemeAtamaResponse>>(HttpMethod.Get, string.Format(ApiConstants.UygulamaGuncelleme.Atamalar, id), cancellationToken);

    /// <summary>
    /// ById is formatted with id and /firma-atama/liste is appended. The firma-nolar call below
    /// posts the same request type to the sibling path and reads only the numbers.
    /// </summary>
    public Task<ApiResponse<GuncellemeFirmaAtamaListeResponse>> GetGuncellemeFirmaAtamaListeAsync(int id, GuncellemeFirmaAtamaListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<GuncellemeFirmaAtamaListeResponse>(HttpMethod.Post, $"{string.Format(ApiConstants.UygulamaGuncelleme.ById, id)}/firma-atama/liste", cancellationToken, Json(request));

    public Task<ApiResponse<IReadOnlyList<int>>> GetGuncellemeFirmaAtamaFirmaNolarAsync(int id, GuncellemeFirmaAtamaListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<IReadOnlyList<int>>(HttpMethod.Post, $"{string.Format(ApiConstants.UygulamaGuncelleme.ById, id)}/firma-atama/firma-nolar", cancellationToken, Json(request));

    public Task<ApiResponse<bool>> FirmaGuncellemeAtaAsync(FirmaGuncellemeAtamaRequest request, CancellationToken cancellationToken = default) => FirmaGuncellemeAtamaAsync(request, cancellationToken);

    public Task<ApiResponse<IstemciCokmeRaporListeResponse>> GetIstemciCokmeRaporListeAsync(IstemciCokmeRaporListeRequest request, CancellationToken cancellationToken = default) => GetCokmeRaporListeInternalAsync(request, cancellationToken);
    public Task<ApiResponse<IstemciCokmeRaporDetayResponse>> GetIstemciCokmeRaporDetayAsync(int no, CancellationToken cancellationToken = default) => GetCokmeRaporDetayInternalAsync(no, cancellationToken);
    public Task<ApiResponse<bool>> DeleteIstemciCokmeRaporAsync(int no, CancellationToken cancellationToken = default) => DeleteSiparisTipiTanimAsync(no, cancellationToken);
    public Task<ApiResponse<int>> TopluSilIstemciCokmeRaporAsync(IstemciCokmeRaporTopluSilRequest request, CancellationToken cancellationToken = default) => CokmeRaporTopluSilAsync(request, cancellationToken);

    #endregion

    #region Eğitim videoları / kampanyalar

    /// <summary>
    /// For EgitimVideo.Base B and id 4: the list is POST B/liste, get is GET B/4, create is POST B
    /// and delete is DELETE B/4. Update is a PUT to B, then the separator from GetString21(), then
    /// 4. The list and create bodies go through the request-first PostAsync overload.
    /// </summary>
    public Task<ApiResponse<EgitimVideoListeResponse>> GetEgitimVideoListeAsync(EgitimVideoListeRequest request, CancellationToken cancellationToken = default) => PostAsync<EgitimVideoListeResponse, EgitimVideoListeRequest>(ApiConstants.EgitimVideo.Base, request, cancellationToken);
    public Task<ApiResponse<EgitimVideoDetailResponse>> GetEgitimVideoByIdAsync(int id, CancellationToken cancellationToken = default) => GetAsync<EgitimVideoDetailResponse>(ApiConstants.EgitimVideo.Base, id, cancellationToken);
    public Task<ApiResponse<EgitimVideoDetailResponse>> CreateEgitimVideoAsync(SaveEgitimVideoRequest request, CancellationToken cancellationToken = default) => PostCreateAsync<EgitimVideoDetailResponse, SaveEgitimVideoRequest>(ApiConstants.EgitimVideo.Base, request, cancellationToken);
    public Task<ApiResponse<bool>> UpdateEgitimVideoAsync(int id, SaveEgitimVideoRequest request, CancellationToken cancellationToken = default) => PutAsync<SaveEgitimVideoRequest>(ApiConstants.EgitimVideo.Base, id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteEgitimVideoAsync(int id, CancellationToken cancellationToken = default) => DeleteAsync(ApiConstants.EgitimVideo.Base, id, cancellationToken);

    /// <summary>
    /// PUT to Base/id/sira with the order request as the JSON body.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateEgitimVideoSiraAsync(int id, UpdateEgitimVideoSiraRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<bool>(HttpMethod.Put, $"{ApiConstants.EgitimVideo.Base}/{id}/sira", cancellationToken, Json(request));

    /// <summary>
    /// Up and down are bodyless POSTs. Here the suffix is built inline, while the firsat moves
    /// below take their whole path from format templates.
    /// </summary>
    public Task<ApiResponse<bool>> MoveEgitimVideoUpAsync(int id, CancellationToken cancellationToken = default) => MoveAsync($"{ApiConstants.EgitimVideo.Base}/{id}/move-up", cancellationToken);
    public Task<ApiResponse<bool>> MoveEgitimVideoDownAsync(int id, CancellationToken cancellationToken = default) => MoveAsync($"{ApiConstants.EgitimVideo.Base}/{id}/move-down", cancellationToken);

    /// <summary>
    /// GET with no body that reads the overall analysis summary.
    /// </summary>
    public Task<ApiResponse<EgitimVideoAnalizOzetResponse>> GetEgitimVideoAnalizOzetAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<EgitimVideoAnalizOzetResponse>(HttpMethod.Get, ApiConstants.EgitimVideo.AnalizOzet, cancellationToken);

    /// <summary>
    /// Nullable filters are omitted when null, and baslangic and bitis go as yyyy-MM-dd, so any
    /// time of day is not sent.
    /// </summary>
    public Task<ApiResponse<List<EgitimVideoAnalizVideoOzetItem>>> GetEgitimVideoAnalizVideoOzetAsync(int? firmaNo = null, int? istemciNo = null, DateTime? baslangic = null, DateTime? bitis = null, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<List<EgitimVideoAnalizVideoOzetItem>>(HttpMethod.Get, Query(ApiConstants.EgitimVideo.AnalizVideoOzet, ("firmaNo", firmaNo), ("istemciNo", istemciNo), ("baslangic", baslangic), ("bitis", bitis)), cancellationToken);

    /// <summary>
    /// Forwards all four optional filters to EgitimVideoAnalizFirmaAsync unchanged; unlike the
    /// video summary above, the query is not built here.
    /// </summary>
    public Task<ApiResponse<List<EgitimVideoAnalizFirmaItem>>> GetEgitimVideoAnalizFirmaAsync(int? firmaNo = null, int? egitimVideoNo = null, DateTime? baslangic = null, DateTime? bitis = null, CancellationToken cancellationToken = default)
        => EgitimVideoAnalizFirmaAsync(firmaNo, egitimVideoNo, baslangic, bitis, cancellationToken);

    /// <summary>
    /// POST with the request as JSON; the reply is a generic list response of istemci items.
    /// </summary>
    public Task<ApiResponse<EgitimVideoAnalizListeResponse<EgitimVideoAnalizIstemciItem>>> GetEgitimVideoAnalizIstemciListeAsync(EgitimVideoAnalizIstemciListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<EgitimVideoAnalizListeResponse<EgitimVideoAnalizIstemciItem>>(HttpMethod.Post, ApiConstants.EgitimVideo.AnalizIstemciListe, cancellationToken, Json(request));

    /// <summary>
    /// The detail lookup forwards to GetFirsatDetailAsync instead of using the GetAsync helper.
    /// </summary>
    public Task<ApiResponse<FirsatDetailResponse>> GetFirsatByIdAsync(int id, CancellationToken cancellationToken = default) => GetFirsatDetailAsync(id, cancellationToken);
    /// <summary>
    /// Create, update and delete share Firsatlar.Base through the CRUD helpers. The sira update
    /// fills the first argument of its overload with null.
    /// </summary>
    public Task<ApiResponse<FirsatDetailResponse>> CreateFirsatAsync(SaveFirsatRequest request, CancellationToken cancellationToken = default) => PostCreateAsync<FirsatDetailResponse, SaveFirsatRequest>(ApiConstants.Firsatlar.Base, request, cancellationToken);
    public Task<ApiResponse<bool>> UpdateFirsatAsync(int id, SaveFirsatRequest request, CancellationToken cancellationToken = default) => PutAsync<SaveFirsatRequest>(ApiConstants.Firsatlar.Base, id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteFirsatAsync(int id, CancellationToken cancellationToken = default) => DeleteAsync(ApiConstants.Firsatlar.Base, id, cancellationToken);
    public Task<ApiResponse<bool>> UpdateFirsatSiraAsync(int id, UpdateFirsatSiraRequest request, CancellationToken cancellationToken = default) => UpdateFirsatSiraAsync(null, id, request, cancellationToken);
    /// <summary>
    /// MoveUp and MoveDown are format templates, so the id can sit anywhere in the path.
    /// </summary>
    public Task<ApiResponse<bool>> MoveFirsatUpAsync(int id, CancellationToken cancellationToken = default) => MoveAsync(string.Format(ApiConstants.Firsatlar.MoveUp, id), cancellationToken);
    public Task<ApiResponse<bool>> MoveFirsatDownAsync(int id, CancellationToken cancellationToken = default) => MoveAsync(string.Format(ApiConstants.Firsatlar.MoveDown, id), cancellationToken);
    /// <summary>
    /// Setting and listing firma assignments forward to existing members; the numbers call returns
    /// a List rather than an IReadOnlyList.
    /// </summary>
    public Task<ApiResponse<bool>> SetFirsatFirmaAtamaAsync(int id, FirsatFirmaAtamaRequest request, CancellationToken cancellationToken = default) => UpdateFirsatFirmaAtamaAsync(id, request, cancellationToken);
    public Task<ApiResponse<FirsatFirmaAtamaListeResponse>> GetFirsatFirmaAtamaListeAsync(int id, FirsatFirmaAtamaListeRequest request, CancellationToken cancellationToken = default) => GetFirsatFirmalariByFirsatAsync(id, request, cancellationToken);
    public Task<ApiResponse<List<int>>> GetFirsatFirmaAtamaFirmaNolarAsync(int id, CancellationToken cancellationToken = default) => GetFirsatIdsByFirmaAsync(id, cancellationToken);

    public Task<ApiResponse<FirsatOrtakDetailResponse>> GetFirsatOrtakByIdAsync(int id, CancellationToken cancellationToken = default) => GetFirsatOrtakDetailAsync(id, cancellationToken);
    /// <summary>
    /// The ortak variants repeat the same helper pattern over Firsatlar.OrtakBase.
    /// </summary>
    public Task<ApiResponse<FirsatOrtakDetailResponse>> CreateFirsatOrtakAsync(SaveFirsatOrtakRequest request, CancellationToken cancellationToken = default) => PostCreateAsync<FirsatOrtakDetailResponse, SaveFirsatOrtakRequest>(ApiConstants.Firsatlar.OrtakBase, request, cancellationToken);
    public Task<ApiResponse<bool>> UpdateFirsatOrtakAsync(int id, SaveFirsatOrtakRequest request, CancellationToken cancellationToken = default) => PutAsync<SaveFirsatOrtakRequest>(ApiConstants.Firsatlar.OrtakBase, id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteFirsatOrtakAsync(int id, CancellationToken cancellationToken = default) => DeleteAsync(ApiConstants.Firsatlar.OrtakBase, id, cancellationToken);
    public Task<ApiResponse<bool>> MoveFirsatOrtakUpAsync(int id, CancellationToken cancellationToken = default) => MoveAsync(string.Format(ApiConstants.Firsatlar.OrtakMoveUp, id), cancellationToken);
    public Task<ApiResponse<bool>> MoveFirsatOrtakDownAsync(int id, CancellationToken cancellationToken = default) => MoveAsync(string.Format(ApiConstants.Firsatlar.OrtakMoveDown, id), cancellationToken);

    /// <summary>
    /// The slayt list posts to SlaytBase/liste; the update passes null as the first argument of
    /// SaveFirsatSlaytAsync.
    /// </summary>
    public Task<ApiResponse<FirsatSlaytListeResponse>> GetFirsatSlaytListeAsync(FirsatSlaytListeRequest request, CancellationToken cancellationToken = default) => PostAsync<FirsatSlaytListeResponse, FirsatSlaytListeRequest>(ApiConstants.Firsatlar.SlaytBase, request, cancellationToken);
    public Task<ApiResponse<FirsatSlaytDetailResponse>> GetFirsatSlaytByIdAsync(int id, CancellationToken cancellationToken = default) => GetFirsatSlaytAsync(id, cancellationToken);
    public Task<ApiResponse<bool>> UpdateFirsatSlaytAsync(int id, SaveFirsatSlaytRequest request, CancellationToken cancellationToken = default) => SaveFirsatSlaytAsync(null, id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteFirsatSlaytAsync(int id, CancellationToken cancellationToken = default) => Delete8Async(id, cancellationToken);
    public Task<ApiResponse<bool>> MoveFirsatSlaytUpAsync(int id, CancellationToken cancellationToken = default) => MoveAsync(string.Format(ApiConstants.Firsatlar.SlaytMoveUp, id), cancellationToken);
    public Task<ApiResponse<bool>> MoveFirsatSlaytDownAsync(int id, CancellationToken cancellationToken = default) => MoveAsync(string.Format(ApiConstants.Firsatlar.SlaytMoveDown, id), cancellationToken);

    /// <summary>
    /// This GET and the save POST below share the Ayar route and differ only by method and body.
    /// </summary>
    public Task<ApiResponse<FirsatlarAyarResponse>> GetFirsatlarAyarAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<FirsatlarAyarResponse>(HttpMethod.Get, ApiConstants.Firsatlar.Ayar, cancellationToken);

    public Task<ApiResponse<bool>> SaveFirsatlarAyarAsync(SaveFirsatlarAyarRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<bool>(HttpMethod.Post, ApiConstants.Firsatlar.Ayar, cancellationToken, Json(request));

    /// <summary>
    /// Shared by every move call: a POST with no body whose reply is read as bool.
    /// </summary>
    private Task<ApiResponse<bool>> MoveAsync(string path, CancellationToken cancellationToken)
        => ExecuteWithResponseAsync<bool>(HttpMethod.Post, path, cancellationToken);

    #endregion

    #region Destek talepleri / sözleşmeler

    public Task<ApiResponse<DestekTalepListeResponse>> GetDestekTalepListeAsync(DestekTalepListeRequest request, CancellationToken cancellationToken = default) => DestekTalepListeAsync(request, cancellationToken);
    public Task<ApiResponse<DestekTalepDetailResponse>> GetDestekTalepByIdAsync(int id, CancellationToken cancellationToken = default) => DestekTalepDetailAsync(id, cancellationToken);
    /// <summary>
    /// Reply and status change forward with the id and request unchanged.
    /// </summary>
    public Task<ApiResponse<bool>> YanitlaDestekTalepAsync(int id, DestekTalepYanitlaRequest request, CancellationToken cancellationToken = default) => ClientApiDestekTalebiYanitlaAsync(id, request, cancellationToken);
    public Task<ApiResponse<bool>> DurumGuncelleDestekTalepAsync(int id, DestekTalepDurumRequest request, CancellationToken cancellationToken = default) => DestekTalepDurumGuncelleAsync(id, request, cancellationToken);
    /// <summary>
    /// Deletion uses the CRUD helper, giving DELETE DestekTalepleri.Base/id.
    /// </summary>
    public Task<ApiResponse<bool>> DeleteDestekTalepAsync(int id, CancellationToken cancellationToken = default) => DeleteAsync(ApiConstants.DestekTalepleri.Base, id, cancellationToken);

    public Task<ApiResponse<SozlesmeDetailResponse>> GetSozlesmeByIdAsync(int id, CancellationToken cancellationToken = default) => GetAsync<SozlesmeDetailResponse>(ApiConstants.Sozlesmeler.Base, id, cancellationToken);
    /// <summary>
    /// Create forwards to the UpdateSozlesmeAsync overload that takes only a request, not the
    /// id-taking overload just below.
    /// </summary>
    public Task<ApiResponse<SozlesmeDetailResponse>> CreateSozlesmeAsync(SaveSozlesmeRequest request, CancellationToken cancellationToken = default) => UpdateSozlesmeAsync(request, cancellationToken);
    /// <summary>
    /// Update forwards to SaveSozlesmeAsync, a PUT whose body is serialized with the shared web
    /// options.
    /// </summary>
    public Task<ApiResponse<bool>> UpdateSozlesmeAsync(int id, SaveSozlesmeRequest request, CancellationToken cancellationToken = default) => SaveSozlesmeAsync(id, request, cancellationToken);
    public Task<ApiResponse<bool>> DeleteSozlesmeAsync(int id, CancellationToken cancellationToken = default) => DeleteAsync(ApiConstants.Sozlesmeler.Base, id, cancellationToken);
    /// <summary>
    /// Publishing forwards the request; activation forwards id and versiyonId, in that order, to an
    /// existing member.
    /// </summary>
    public Task<ApiResponse<bool>> VersiyonYayinlaAsync(int id, SozlesmeVersiyonYayinlaRequest request, CancellationToken cancellationToken = default) => SozlesmeVersiyonYayinlaAsync(id, request, cancellationToken);
    public Task<ApiResponse<bool>> VersiyonAktifleAsync(int id, int versiyonId, CancellationToken cancellationToken = default) => VersiyonaKullaniciEkleVeSurecleriGuncelleAsync(id, versiyonId, cancellationToken);

    /// <summary>
    /// The FirmaOnaylar template gets id as its first format item and versiyonId as its second; the
    /// filter request is posted as JSON.
    /// </summary>
    public Task<ApiResponse<SozlesmeFirmaOnayListeResponse>> GetSozlesmeFirmaOnaylarAsync(int id, int versiyonId, SozlesmeFirmaOnayListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<SozlesmeFirmaOnayListeResponse>(HttpMethod.Post, string.Format(ApiConstants.Sozlesmeler.FirmaOnaylar, id, versiyonId), cancellationToken, Json(request));

    #endregion

    #region Reçete paneli / legacy sync

    /// <summary>
    /// Summary and list are POSTs carrying the filter request, while the detail below is a GET on a
    /// formatted route.
    /// </summary>
    public Task<ApiResponse<RecetePanelOzetResponse>> GetRecetePanelOzetAsync(RecetePanelOzetRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<RecetePanelOzetResponse>(HttpMethod.Post, ApiConstants.Recete.Ozet, cancellationToken, Json(request));

    public Task<ApiResponse<RecetePanelListeResponse>> GetRecetePanelListeAsync(RecetePanelListeRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<RecetePanelListeResponse>(HttpMethod.Post, ApiConstants.Recete.Liste, cancellationToken, Json(request));

    /// <summary>
    /// ById is a format template, so id fills its placeholder; GET with no body.
    /// </summary>
    public Task<ApiResponse<RecetePanelDetailResponse>> GetRecetePanelByIdAsync(int id, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<RecetePanelDetailResponse>(HttpMethod.Get, string.Format(ApiConstants.Recete.ById, id), cancellationToken);

    /// <summary>
    /// The il filter needs no input. The firma filter takes an optional ilNo that is dropped when
    /// null, while subeler and istemciler always send their int key.
    /// </summary>
    public Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelIllerAsync(CancellationToken cancellationToken = default) => RecetePanelFiltreAsync(ApiConstants.Recete.FiltreIller, cancellationToken);
    public Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelFirmalarAsync(int? ilNo, CancellationToken cancellationToken = default) => RecetePanelFiltreAsync(Query(ApiConstants.Recete.FiltreFirmalar, ("ilNo", ilNo)), cancellationToken);
    public Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelSubelerAsync(int firmaNo, CancellationToken cancellationToken = default) => RecetePanelFiltreAsync(Query(ApiConstants.Recete.FiltreSubeler, ("firmaNo", firmaNo)), cancellationToken);
    public Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelIstemcilerAsync(int firmaSubeNo, CancellationToken cancellationToken = default) => RecetePanelFiltreAsync(Query(ApiConstants.Recete.FiltreIstemciler, ("firmaSubeNo", firmaSubeNo)), cancellationToken);

    /// <summary>
    /// Common GET for the four filter lists, all read as RecetePanelFiltreItemResponse.
    /// </summary>
    private Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> RecetePanelFiltreAsync(string path, CancellationToken cancellationToken)
        => ExecuteWithResponseAsync<IReadOnlyList<RecetePanelFiltreItemResponse>>(HttpMethod.Get, path, cancellationToken);

    /// <summary>
    /// The source test posts with no body; dry run and start post their requests as JSON and read
    /// different response types.
    /// </summary>
    public Task<ApiResponse<LegacySyncTestSourceResponse>> LegacySyncTestSourceAsync(CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<LegacySyncTestSourceResponse>(HttpMethod.Post, ApiConstants.LegacySync.TestSource, cancellationToken);

    public Task<ApiResponse<LegacySyncDryRunResponse>> LegacySyncDryRunAsync(LegacySyncDryRunRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<LegacySyncDryRunResponse>(HttpMethod.Post, ApiConstants.LegacySync.DryRun, cancellationToken, Json(request));

    public Task<ApiResponse<LegacySyncStartResponse>> LegacySyncStartAsync(LegacySyncStartRequest request, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<LegacySyncStartResponse>(HttpMethod.Post, ApiConstants.LegacySync.Start, cancellationToken, Json(request));

    /// <summary>
    /// The cancel route comes from LegacySync.Cancel, which builds it from runId; POST with no body
    /// and untyped data.
    /// </summary>
    public Task<ApiResponse<object>> LegacySyncCancelAsync(Guid runId, CancellationToken cancellationToken = default)
        => ExecuteWithResponseAsync<object>(HttpMethod.Post, ApiConstants.LegacySync.Cancel(runId), cancellationToken);

    #endregion
}
