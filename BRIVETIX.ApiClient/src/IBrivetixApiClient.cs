/*
 * Declares every call a BRIVETIX API client exposes, grouped under section comments covering
 * sign-in and permissions, Firma and Istemci administration, reference tables, updates, store,
 * licences, support, contracts and Client-prefixed calls. All but four members return a Task of
 * ApiResponse<T> whose T comes from the shared Requests and Responses model namespaces. The four
 * exceptions are SetBearerToken, PingAsync, IndirGuncellemeDosyaAsync and
 * DownloadLisansSiparisBelgeAsync. Admin-side members mostly take an int id plus a *Request model.
 * Client-prefixed members take an istemciAnahtar string directly or a Client* request model
 * instead. Every Task-returning member accepts a CancellationToken, which is the last parameter in
 * all of them but FirmaTopluGonderimAyarlariAsync.
 */
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient
{
    /// <summary>
    /// None of the members has a default body, so adding or changing a signature here forces every
    /// implementing class and every test double to change with it.
    /// </summary>
    public interface IBrivetixApiClient
    {
        /// <summary>
        /// Takes username and password as plain strings, and rememberMe defaults to false. Its
        /// LoginResponse is the only typed payload among the sign-in calls, since
        /// ValidateTokenAsync and RecordPanelLogoutAsync return ApiResponse&lt;object&gt;.
        /// </summary>
        Task<ApiResponse<LoginResponse>> LoginAsync(string username, string password, bool rememberMe = false, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes no token argument. The only member in the interface that accepts a token string is
        /// SetBearerToken.
        /// </summary>
        Task<ApiResponse<object>> ValidateTokenAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// The payload is typed as object, so a caller can rely only on the ApiResponse wrapper and
        /// not on any typed fields.
        /// </summary>
        Task<ApiResponse<object>> RecordPanelLogoutAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Parameterless summary call kept with the sign-in members. It is separate from
        /// GetMagazaDashboardAsync, which returns MagazaDashboardResponse for the store screens.
        /// </summary>
        Task<ApiResponse<DashboardOzetResponse>> GetDashboardOzetAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// The only synchronous member. It returns nothing and produces no ApiResponse, unlike
        /// every other member that takes an argument.
        /// </summary>
        void SetBearerToken(string token);
        /// <summary>
        /// Returns a bare bool instead of an ApiResponse, so the caller gets no message or status
        /// object alongside the answer.
        /// </summary>
        Task<bool> PingAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes no user id and returns the same PermissionsResponse type that
        /// GetRolePermissionsAsync returns for a roleId, so code that displays one result can
        /// display the other.
        /// </summary>
        Task<ApiResponse<PermissionsResponse>> GetCurrentUserPermissionsAsync(CancellationToken cancellationToken = default);

        /// <summary>Silinmemiş roller (ad sırasıyla).</summary>
        Task<ApiResponse<IReadOnlyList<RoleListItemResponse>>> GetRolesAsync(CancellationToken cancellationToken = default);

        /// <summary>Rolün atanmış izinleri (Adminka &quot;Rol izinleri&quot; için).</summary>
        Task<ApiResponse<PermissionsResponse>> GetRolePermissionsAsync(int roleId, CancellationToken cancellationToken = default);

        /// <summary>Rolün izin kodlarını güncelleme (path izni).</summary>
        Task<ApiResponse<bool>> UpdateRolePermissionsAsync(int roleId, IReadOnlyList<string> permissions, CancellationToken cancellationToken = default);

        /// <summary>Tüm kullanıcılar (ad soyad, e-posta, kullanıcı adı NoSQL).</summary>
        Task<ApiResponse<IReadOnlyList<UserListItemResponse>>> GetUsersAsync(CancellationToken cancellationToken = default);

        /// <summary>Tek kullanıcı (IdentityUser + Employee).</summary>
        Task<ApiResponse<UserDetailResponse>> GetUserByIdAsync(int userId, CancellationToken cancellationToken = default);

        /// <summary>Yeni kullanıcı oluştur (atomik: Identity + Employee).</summary>
        Task<ApiResponse<UserDetailResponse>> CreateUserAsync(CreateUserRequest request, CancellationToken cancellationToken = default);

        /// <summary>Kullanıcı güncelle (Adminka Edit modal).</summary>
        Task<ApiResponse<UserDetailResponse>> UpdateUserAsync(int userId, UpdateUserRequest request, CancellationToken cancellationToken = default);

        /// <summary>Tam izin matrisi + mevcut değerler (özel izinler ekranı).</summary>
        Task<ApiResponse<UserPermissionsDetailResponse>> GetUserPermissionsAsync(int userId, CancellationToken cancellationToken = default);

        /// <summary>Özel izinleri kaydet (rol izinlerini korur).</summary>
        Task<ApiResponse<bool>> UpdateUserPermissionsAsync(int userId, IReadOnlyList<UserPermissionItem> permissions, CancellationToken cancellationToken = default);

        /// <summary>Dinamik permission path + desc katalogu.</summary>
        Task<ApiResponse<IReadOnlyList<PermissionCatalogItemResponse>>> GetPermissionCatalogAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// The target user comes first and the source user second. Swapping the two ints compiles
        /// without warning. mode is a free string, so the compiler does not limit which values are
        /// passed.
        /// </summary>
        Task<ApiResponse<bool>> CopyUserPermissionsAsync(int targetUserId, int sourceUserId, string mode, CancellationToken cancellationToken = default);

        /// <summary>Rolde UserRoles üzerinden atanmış kullanıcı Id'leri.</summary>
        Task<ApiResponse<IReadOnlyList<int>>> GetUserIdsByRoleAsync(int roleId, CancellationToken cancellationToken = default);

        // ── Eczane ──
        Task<ApiResponse<FirmaListeResponse>> GetFirmaListeAsync(FirmaListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns FirmaDetailResponse, the same type CreateFirmaAsync returns. UpdateFirmaAsync
        /// and DeleteFirmaAsync return only bool, so seeing the saved state after an update takes
        /// another fetch by id.
        /// </summary>
        Task<ApiResponse<FirmaDetailResponse>> GetFirmaByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes CreateFirmaRequest, which UpdateFirmaAsync reuses, so a field added to that model
        /// reaches both calls.
        /// </summary>
        Task<ApiResponse<FirmaDetailResponse>> CreateFirmaAsync(CreateFirmaRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The id travels as its own argument rather than inside the request, which is what lets
        /// create and update share CreateFirmaRequest.
        /// </summary>
        Task<ApiResponse<bool>> UpdateFirmaAsync(int id, CreateFirmaRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns ApiResponse&lt;bool&gt;. Most CRUD sections below repeat this split: get-by-id
        /// and create return the detail model, update and delete return bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteFirmaAsync(int id, CancellationToken cancellationToken = default);

        // ── Firma Ayarları ──
        Task<ApiResponse<AyarListeResponse>> GetFirmaAyarAsync(int firmaNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// Keyed by firmaNo, not id, and read back through GetFirmaAyarAsync as AyarListeResponse.
        /// The istemci settings pair further down uses the same SaveAyarDegerleriRequest and
        /// AyarListeResponse types.
        /// </summary>
        Task<ApiResponse<bool>> UpdateFirmaAyarAsync(int firmaNo, SaveAyarDegerleriRequest request, CancellationToken cancellationToken = default);

        // ── Vademecum Manuel Gönderim (Firma) ──
        Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>> GetFirmaManuelVademecumIllerAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// ilNo and ilceNo are nullable and search is a plain string, while page and pageSize are
        /// required ints. The same filter-plus-paging shape recurs in
        /// GetFirmaManuelEldenSatisFirmalarAsync and the Vademecum hesap listing calls.
        /// </summary>
        Task<ApiResponse<FirmaManuelVademecumFirmalarResponse>> GetFirmaManuelVademecumFirmalarAsync(int? ilNo, int? ilceNo, string search, int page, int pageSize, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes only firmaNo and returns FirmaManuelVademecumRecetelerResponse for that one firma,
        /// with no paging arguments.
        /// </summary>
        Task<ApiResponse<FirmaManuelVademecumRecetelerResponse>> GetFirmaManuelVademecumRecetelerAsync(int firmaNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns the same FirmaManuelVademecumIlceItemResponse item type as the parameterless
        /// iller call, here narrowed by a required ilNo, so both lists share one item type.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<FirmaManuelVademecumIlceItemResponse>>> GetFirmaManuelVademecumIlcelerAsync(int ilNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns ApiResponse&lt;object&gt;. FirmaManuelVademecumGonderimDurumAsync takes the same
        /// firmaNo and is the member in this group with a typed status response.
        /// </summary>
        Task<ApiResponse<object>> FirmaManuelVademecumBaslatGonderimAsync(int firmaNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes firmaNo plus an IReadOnlyList&lt;int&gt;. Nothing in the signature rejects an
        /// empty list or repeated numbers, so such checks fall to the caller or the implementation.
        /// </summary>
        Task<ApiResponse<object>> FirmaManuelVademecumBaslatSecilenReceteleriGonderAsync(int firmaNo, IReadOnlyList<int> receteNoListesi, CancellationToken cancellationToken = default);
        /// <summary>
        /// Typed status call beside the two start calls above, keyed by the same firmaNo.
        /// </summary>
        Task<ApiResponse<FirmaManuelVademecumGonderimDurumResponse>> FirmaManuelVademecumGonderimDurumAsync(int firmaNo, CancellationToken cancellationToken = default);

        // ── Manuel Eldensatış (Firma) ──
        Task<ApiResponse<FirmaManuelEldenSatisFirmalarResponse>> GetFirmaManuelEldenSatisFirmalarAsync(int? ilNo, int? ilceNo, string search, int page, int pageSize, string filtre = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Here filtre is required, unlike the optional filtre = null on
        /// GetFirmaManuelEldenSatisFirmalarAsync just above.
        /// </summary>
        Task<ApiResponse<FirmaManuelEldenSatisKayitlarResponse>> GetFirmaManuelEldenSatisKayitlarAsync(int firmaNo, string filtre, CancellationToken cancellationToken = default);
        /// <summary>
        /// Gonder, Sifirla and Sil share one shape: firmaNo, an IReadOnlyList&lt;int&gt; named
        /// eldenSatisNoListesi, and a FirmaManuelEldenSatisIslemResponse result.
        /// </summary>
        Task<ApiResponse<FirmaManuelEldenSatisIslemResponse>> FirmaManuelEldenSatisGonderAsync(int firmaNo, IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken = default);
        /// <summary>
        /// Identical parameters and response type to the Gonder call, so only the method name
        /// separates the two operations.
        /// </summary>
        Task<ApiResponse<FirmaManuelEldenSatisIslemResponse>> FirmaManuelEldenSatisSifirlaAsync(int firmaNo, IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken = default);
        /// <summary>
        /// Because Gonder, Sifirla and Sil have identical signatures, calling the wrong one still
        /// compiles cleanly.
        /// </summary>
        Task<ApiResponse<FirmaManuelEldenSatisIslemResponse>> FirmaManuelEldenSatisSilAsync(int firmaNo, IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken = default);

        // ── Vademecum Hesap Yönetimi ──
        Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesabiOlmayanlarAsync(int? ilNo, int? ilceNo, string search, int page, int pageSize, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same parameter list and the same VademecumHesapYonetimiListeResponse as
        /// GetVademecumHesabiOlmayanlarAsync, so one listing view can switch between the two calls.
        /// </summary>
        Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumHesabiOlanlarAsync(int? ilNo, int? ilceNo, string search, int page, int pageSize, CancellationToken cancellationToken = default);
        /// <summary>
        /// Inserts a hataTipi string between ilceNo and search. Both are strings, so swapping them
        /// positionally compiles, and named arguments avoid that mix-up.
        /// </summary>
        Task<ApiResponse<VademecumHesapYonetimiListeResponse>> GetVademecumOlusturulamayanlarAsync(int? ilNo, int? ilceNo, string hataTipi, string search, int page, int pageSize, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes no filters. In this group it is the only call returning neither a listing model
        /// nor the firma bilgi model.
        /// </summary>
        Task<ApiResponse<VademecumHesapYonetimiHataTipiGruplariResponse>> GetVademecumHataTipiGruplariAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Keyed by firmaNo and returns an untyped object payload, like
        /// FirmaManuelVademecumBaslatGonderimAsync.
        /// </summary>
        Task<ApiResponse<object>> VademecumOlusturHesapAsync(int firmaNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns VademecumHesapYonetimiFirmaBilgiResponse for one firmaNo.
        /// GetVademecumHataDetayAsync returns the same type for the same key, so one detail view
        /// serves both.
        /// </summary>
        Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>> GetVademecumFirmaBilgiAsync(int firmaNo, CancellationToken cancellationToken = default);
        Task<ApiResponse<VademecumHesapYonetimiFirmaBilgiResponse>> GetVademecumHataDetayAsync(int firmaNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// Four strings arrive in a fixed order: telefon, cepTelefon, ePosta, vergiNumarasi. Since
        /// all are strings, a positional mix-up compiles without warning.
        /// </summary>
        Task<ApiResponse<bool>> VademecumGuncelleFirmaBilgiAsync(int firmaNo, string telefon, string cepTelefon, string ePosta, string vergiNumarasi, CancellationToken cancellationToken = default);

        // ── Firma Veri Gönderim Listesi ──
        Task<ApiResponse<FirmaVeriGonderimListeResponse>> GetFirmaVeriGonderimListeAsync(int? ilNo, string lisansDurum, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes id, while the toplu calls below take firmaNoListesi. Both are ints, and the
        /// signatures alone do not show whether they are the same number.
        /// </summary>
        Task<ApiResponse<bool>> FirmaToggleVeriGonderimAsync(int id, bool veriGonderebilir, CancellationToken cancellationToken = default);
        /// <summary>
        /// bayrak is a free string, so the compiler does not limit which values are accepted. deger
        /// is a required bool.
        /// </summary>
        Task<ApiResponse<bool>> FirmaToggleEldenSatisBayrakAsync(int id, string bayrak, bool deger, CancellationToken cancellationToken = default);
        /// <summary>
        /// minSn and maxSn are independent nullable ints in that order. Nothing in the signature
        /// ties them together, so one can be passed without the other, and nothing stops a min
        /// larger than the max.
        /// </summary>
        Task<ApiResponse<bool>> FirmaSetReceteBeklemeAraligiAsync(int id, int? minSn, int? maxSn, CancellationToken cancellationToken = default);
        /// <summary>
        /// tarih is a nullable DateTime, so the signature accepts null as well as a date.
        /// </summary>
        Task<ApiResponse<bool>> FirmaSetReceteTarihFiltresiAsync(int id, DateTime? tarih, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns ApiResponse&lt;int&gt; rather than the bool of the single-firma toggles.
        /// veriGonderebilir is required here, unlike its nullable counterpart in the next call.
        /// </summary>
        Task<ApiResponse<int>> FirmaTopluVeriGonderimAyarAsync(bool veriGonderebilir, IReadOnlyList<int> firmaNoListesi, CancellationToken cancellationToken = default);
        /// <summary>
        /// The only member with parameters after cancellationToken. The four trailing nullable
        /// bools (eldenSatisVeriGonderebilir, normalEldenSatisBarkodTakipAktif,
        /// eldenSatisVademecumVeriGonderebilir, cokmeRaporuGonder) can be set positionally only by
        /// also passing a token, so named arguments are the practical way to supply them. Every
        /// setting before the list is nullable as well.
        /// </summary>
        Task<ApiResponse<int>> FirmaTopluGonderimAyarlariAsync(bool? veriGonderebilir, int? minSn, int? maxSn, DateTime? tarih, IReadOnlyList<int> firmaNoListesi, CancellationToken cancellationToken = default, bool? eldenSatisVeriGonderebilir = null, bool? normalEldenSatisBarkodTakipAktif = null, bool? eldenSatisVademecumVeriGonderebilir = null, bool? cokmeRaporuGonder = null);
        /// <summary>
        /// Single-firma counterpart, keyed by id, of the cokmeRaporuGonder option that the bulk
        /// call above accepts.
        /// </summary>
        Task<ApiResponse<bool>> FirmaToggleCokmeRaporuGonderAsync(int id, bool cokmeRaporuGonder, CancellationToken cancellationToken = default);

        // ── Firma Şubeler (EczaneEfznSube) ──
        Task<ApiResponse<FirmaSubeListeResponse>> GetFirmaSubeListeAsync(FirmaSubeListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same CRUD shape as the Firma section: detail model from get and create, bool from update
        /// and delete, with CreateFirmaSubeRequest reused for the update.
        /// </summary>
        Task<ApiResponse<FirmaSubeDetailResponse>> GetFirmaSubeByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<FirmaSubeDetailResponse>> CreateFirmaSubeAsync(CreateFirmaSubeRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateFirmaSubeAsync(int id, CreateFirmaSubeRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteFirmaSubeAsync(int id, CancellationToken cancellationToken = default);

        // ── İstemci (EczaneEfzn) ──
        Task<ApiResponse<IstemciListeResponse>> GetIstemciListeAsync(IstemciListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Follows the Firma CRUD shape, and CreateIstemciRequest is reused for UpdateIstemciAsync.
        /// </summary>
        Task<ApiResponse<IstemciDetailResponse>> GetIstemciByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IstemciDetailResponse>> CreateIstemciAsync(CreateIstemciRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIstemciAsync(int id, CreateIstemciRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIstemciAsync(int id, CancellationToken cancellationToken = default);

        // ── İstemci Ayarları ──
        Task<ApiResponse<AyarListeResponse>> GetIstemciAyarAsync(int istemciNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// Mirrors UpdateFirmaAyarAsync but is keyed by istemciNo. The request type and the
        /// read-back type are shared with the firma version.
        /// </summary>
        Task<ApiResponse<bool>> UpdateIstemciAyarAsync(int istemciNo, SaveAyarDegerleriRequest request, CancellationToken cancellationToken = default);

        // ── Firma Lisansları ──
        Task<ApiResponse<FirmaLisansListeResponse>> GetFirmaLisansListeAsync(FirmaLisansListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Follows the usual CRUD shape with CreateFirmaLisansRequest shared between create and
        /// update. The Client Lisans calls further down use their own Client* models.
        /// </summary>
        Task<ApiResponse<FirmaLisansDetailResponse>> GetFirmaLisansByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<FirmaLisansDetailResponse>> CreateFirmaLisansAsync(CreateFirmaLisansRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateFirmaLisansAsync(int id, CreateFirmaLisansRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteFirmaLisansAsync(int id, CancellationToken cancellationToken = default);

        // ── Bayiler ──
        Task<ApiResponse<BayiListeResponse>> GetBayiListeAsync(BayiListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same get, create, update and delete shape, and CreateBayiRequest also serves
        /// UpdateBayiAsync.
        /// </summary>
        Task<ApiResponse<BayiDetailResponse>> GetBayiByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<BayiDetailResponse>> CreateBayiAsync(CreateBayiRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateBayiAsync(int id, CreateBayiRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteBayiAsync(int id, CancellationToken cancellationToken = default);

        // ── Genel Ayarlar ──
        Task<ApiResponse<GenelAyarListeResponse>> GetGenelAyarListeAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// The list call is parameterless, but changes go one row at a time by id with
        /// GenelAyarGuncelleRequest.
        /// </summary>
        Task<ApiResponse<bool>> UpdateGenelAyarAsync(int id, GenelAyarGuncelleRequest request, CancellationToken cancellationToken = default);

        // ── Redis Yönetimi ──
        Task<ApiResponse<RedisDurumResponse>> GetRedisDurumAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// RedisBaglantiTestAsync and RedisYenidenBaglanAsync both return
        /// RedisBaglantiTestResponse, so one result view serves both.
        /// </summary>
        Task<ApiResponse<RedisBaglantiTestResponse>> RedisBaglantiTestAsync(CancellationToken cancellationToken = default);
        Task<ApiResponse<RedisBaglantiTestResponse>> RedisYenidenBaglanAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// With the defaults a call fetches page 1 with 25 keys and skips the total. pattern has no
        /// default and must always be passed.
        /// </summary>
        Task<ApiResponse<RedisKeyListeResponse>> GetRedisKeysAsync(string pattern, int page = 1, int pageSize = 25, bool includeTotal = false, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes one key string. DeleteRedisKeyAsync below takes the same single string.
        /// </summary>
        Task<ApiResponse<RedisKeyDetailResponse>> GetRedisKeyDetailAsync(string key, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns bool for one key, whereas the pattern and temizle calls below return
        /// RedisPatternSilResponse.
        /// </summary>
        Task<ApiResponse<bool>> DeleteRedisKeyAsync(string key, CancellationToken cancellationToken = default);
        /// <summary>
        /// The pattern travels inside RedisPatternSilRequest here, unlike GetRedisKeysAsync, which
        /// takes pattern as a bare string.
        /// </summary>
        Task<ApiResponse<RedisPatternSilResponse>> RedisPatternSilAsync(RedisPatternSilRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Parameterless, and returns the same RedisPatternSilResponse as the pattern delete.
        /// </summary>
        Task<ApiResponse<RedisPatternSilResponse>> RedisTemizlePrefixAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Also parameterless with the same response type as the prefix variant. Because the two
        /// signatures match, picking the wrong one still compiles.
        /// </summary>
        Task<ApiResponse<RedisPatternSilResponse>> RedisTemizleTumuAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns RedisDurumResponse, the same type as GetRedisDurumAsync, but takes a
        /// RedisCacheDurumRequest.
        /// </summary>
        Task<ApiResponse<RedisDurumResponse>> RedisCacheDurumAsync(RedisCacheDurumRequest request, CancellationToken cancellationToken = default);

        // ── İlaç ──
        Task<ApiResponse<IlacListeResponse>> GetIlacListeAsync(IlacListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Standard CRUD shape: get and create return IlacDetailResponse, update and delete return
        /// bool, and CreateIlacRequest also serves the update.
        /// </summary>
        Task<ApiResponse<IlacDetailResponse>> GetIlacByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacDetailResponse>> CreateIlacAsync(CreateIlacRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacAsync(int id, CreateIlacRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacAsync(int id, CancellationToken cancellationToken = default);

        // ── İlaç Firma Tavsiye ──
        Task<ApiResponse<IlacFirmaTavsiyeListeResponse>> GetIlacFirmaTavsiyeListeAsync(IlacFirmaTavsiyeListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same CRUD shape as the Ilac section, plus two extra calls below for bulk deletion and id
        /// selection.
        /// </summary>
        Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> GetIlacFirmaTavsiyeByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> CreateIlacFirmaTavsiyeAsync(CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacFirmaTavsiyeAsync(int id, CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacFirmaTavsiyeAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Bulk deletion returns a count as ApiResponse&lt;int&gt;, while the single delete above
        /// returns bool.
        /// </summary>
        Task<ApiResponse<int>> DeleteIlacFirmaTavsiyeBulkAsync(IlacFirmaTavsiyeTopluSilRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns only ids, as IReadOnlyList&lt;int&gt;, for the criteria in
        /// IlacFirmaTavsiyeSecimIdsRequest, rather than a page of rows.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<int>>> GetIlacFirmaTavsiyeSecimIdsAsync(IlacFirmaTavsiyeSecimIdsRequest request, CancellationToken cancellationToken = default);

        // ── Emanet ──
        Task<ApiResponse<EmanetListeResponse>> GetEmanetListeAsync(EmanetListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Only list and get-by-id exist for Emanet on the admin side. The create call is
        /// CreateClientEmanetVerAsync in the client section.
        /// </summary>
        Task<ApiResponse<EmanetDetailResponse>> GetEmanetByIdAsync(int id, CancellationToken cancellationToken = default);

        // ── Reklamlar (EczaneEfznReklamlar) ──
        Task<ApiResponse<ReklamlarListeResponse>> GetReklamlarListeAsync(ReklamlarListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Usual CRUD shape, with CreateReklamlarRequest shared by create and update.
        /// </summary>
        Task<ApiResponse<ReklamlarDetailResponse>> GetReklamlarByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<ReklamlarDetailResponse>> CreateReklamlarAsync(CreateReklamlarRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateReklamlarAsync(int id, CreateReklamlarRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteReklamlarAsync(int id, CancellationToken cancellationToken = default);

        // ── Duyurular (EczaneEfznDuyuru) ──
        Task<ApiResponse<DuyurularListeResponse>> GetDuyurularListeAsync(DuyurularListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same CRUD shape, and CreateDuyurularRequest serves both create and update.
        /// </summary>
        Task<ApiResponse<DuyurularDetailResponse>> GetDuyurularByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<DuyurularDetailResponse>> CreateDuyurularAsync(CreateDuyurularRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateDuyurularAsync(int id, CreateDuyurularRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteDuyurularAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// The one client-facing call in the Duyurular section. It takes ClientDuyuruStoriesRequest
        /// instead of an id.
        /// </summary>
        Task<ApiResponse<ClientDuyuruStoriesResponse>> GetClientDuyuruStoriesAsync(ClientDuyuruStoriesRequest request, CancellationToken cancellationToken = default);

        // ── Bilgilendirmeler (EczaneEfznBilgilendirme) ──
        Task<ApiResponse<BilgilendirmeListeResponse>> GetBilgilendirmeListeAsync(BilgilendirmeListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same shape as the other CRUD sections except for the update call.
        /// </summary>
        Task<ApiResponse<BilgilendirmeDetailResponse>> GetBilgilendirmeByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<BilgilendirmeDetailResponse>> CreateBilgilendirmeAsync(CreateBilgilendirmeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike most update calls in this interface, this one returns the detail model instead of
        /// bool.
        /// </summary>
        Task<ApiResponse<BilgilendirmeDetailResponse>> UpdateBilgilendirmeAsync(int id, CreateBilgilendirmeRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteBilgilendirmeAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// search is a plain string. Both lookup calls return SelectLookupItemResponse, so the
        /// firma and istemci pickers share one item type.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>> GetBilgilendirmeFirmaLookupAsync(string search, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same signature as the firma lookup above, so only the method name decides which list
        /// comes back.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<SelectLookupItemResponse>>> GetBilgilendirmeIstemciLookupAsync(string search, CancellationToken cancellationToken = default);

        // ── Client Bilgilendirme (Eczane Uygulaması) ──
        Task<ApiResponse<ClientBilgilendirmeListeResponse>> GetClientBilgilendirmeListeAsync(string istemciAnahtar, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes bilgilendirmeNo separately from ClientBilgilendirmeOkunduRequest. The list call
        /// above takes istemciAnahtar directly instead.
        /// </summary>
        Task<ApiResponse<bool>> MarkClientBilgilendirmeOkunduAsync(int bilgilendirmeNo, ClientBilgilendirmeOkunduRequest request, CancellationToken cancellationToken = default);

        // ── Kullanıcı Bildirimleri (EczaneEfznUserBildirim) ──
        Task<ApiResponse<UserBildirimListeResponse>> GetUserBildirimListeAsync(UserBildirimListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Admin read side of user bildirim: a paged list via request, and a single item by int id.
        /// </summary>
        Task<ApiResponse<UserBildirimDetailResponse>> GetUserBildirimByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes only userBildirimNo and no target state, so the caller cannot choose the resulting
        /// state through this signature.
        /// </summary>
        Task<ApiResponse<bool>> UserBildirimOkunmaDurumDegistirAsync(int userBildirimNo, CancellationToken cancellationToken = default);

        // ── ATC (EczaneEfznAtc) ──
        Task<ApiResponse<AtcListeResponse>> GetAtcListeAsync(AtcListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// From here through the YanEtki section, every reference table has the same five members:
        /// list by request, get by int id, create returning the detail model, and update and delete
        /// returning bool. In each, the Create* request model is reused for the update.
        /// </summary>
        Task<ApiResponse<AtcDetailResponse>> GetAtcByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<AtcDetailResponse>> CreateAtcAsync(CreateAtcRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateAtcAsync(int id, CreateAtcRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteAtcAsync(int id, CancellationToken cancellationToken = default);

        // ── CocuklardaKullanimTurTur (EczaneEfznCocuklardaKullanimTurTur) ──
        Task<ApiResponse<CocuklardaKullanimTurTurListeResponse>> GetCocuklardaKullanimTurTurListeAsync(CocuklardaKullanimTurTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member reference-table shape as the ATC section.
        /// </summary>
        Task<ApiResponse<CocuklardaKullanimTurTurDetailResponse>> GetCocuklardaKullanimTurTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<CocuklardaKullanimTurTurDetailResponse>> CreateCocuklardaKullanimTurTurAsync(CreateCocuklardaKullanimTurTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateCocuklardaKullanimTurTurAsync(int id, CreateCocuklardaKullanimTurTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteCocuklardaKullanimTurTurAsync(int id, CancellationToken cancellationToken = default);

        // ── DozajTur (EczaneEfznDozajTur) ──
        Task<ApiResponse<DozajTurListeResponse>> GetDozajTurListeAsync(DozajTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, and CreateDozajTurRequest is shared by create and update.
        /// </summary>
        Task<ApiResponse<DozajTurDetailResponse>> GetDozajTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<DozajTurDetailResponse>> CreateDozajTurAsync(CreateDozajTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateDozajTurAsync(int id, CreateDozajTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteDozajTurAsync(int id, CancellationToken cancellationToken = default);

        // ── DozAsim (EczaneEfznDozAsim) ──
        Task<ApiResponse<DozAsimListeResponse>> GetDozAsimListeAsync(DozAsimListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateDozAsimRequest reused for the update.
        /// </summary>
        Task<ApiResponse<DozAsimDetailResponse>> GetDozAsimByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<DozAsimDetailResponse>> CreateDozAsimAsync(CreateDozAsimRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateDozAsimAsync(int id, CreateDozAsimRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteDozAsimAsync(int id, CancellationToken cancellationToken = default);

        // ── DozUnutum (EczaneEfznDozUnutum) ──
        Task<ApiResponse<DozUnutumListeResponse>> GetDozUnutumListeAsync(DozUnutumListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateDozUnutumRequest reused for the update.
        /// </summary>
        Task<ApiResponse<DozUnutumDetailResponse>> GetDozUnutumByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<DozUnutumDetailResponse>> CreateDozUnutumAsync(CreateDozUnutumRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateDozUnutumAsync(int id, CreateDozUnutumRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteDozUnutumAsync(int id, CancellationToken cancellationToken = default);

        // ── EmzirenKullanimTur (EczaneEfznEmzirenKullanimTur) ──
        Task<ApiResponse<EmzirenKullanimTurListeResponse>> GetEmzirenKullanimTurListeAsync(EmzirenKullanimTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape as the other KullanimTur-style tables in this block.
        /// </summary>
        Task<ApiResponse<EmzirenKullanimTurDetailResponse>> GetEmzirenKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<EmzirenKullanimTurDetailResponse>> CreateEmzirenKullanimTurAsync(CreateEmzirenKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateEmzirenKullanimTurAsync(int id, CreateEmzirenKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteEmzirenKullanimTurAsync(int id, CancellationToken cancellationToken = default);

        // ── FarmasotikSekil (EczaneEfznFarmasotikSekil) ──
        Task<ApiResponse<FarmasotikSekilListeResponse>> GetFarmasotikSekilListeAsync(FarmasotikSekilListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateFarmasotikSekilRequest reused for the update.
        /// </summary>
        Task<ApiResponse<FarmasotikSekilDetailResponse>> GetFarmasotikSekilByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<FarmasotikSekilDetailResponse>> CreateFarmasotikSekilAsync(CreateFarmasotikSekilRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateFarmasotikSekilAsync(int id, CreateFarmasotikSekilRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteFarmasotikSekilAsync(int id, CancellationToken cancellationToken = default);

        // ── GebelikKullanimTur (EczaneEfznGebelikKullanimTur) ──
        Task<ApiResponse<GebelikKullanimTurListeResponse>> GetGebelikKullanimTurListeAsync(GebelikKullanimTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape as the other KullanimTur-style tables in this block.
        /// </summary>
        Task<ApiResponse<GebelikKullanimTurDetailResponse>> GetGebelikKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<GebelikKullanimTurDetailResponse>> CreateGebelikKullanimTurAsync(CreateGebelikKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateGebelikKullanimTurAsync(int id, CreateGebelikKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteGebelikKullanimTurAsync(int id, CancellationToken cancellationToken = default);

        // ── Hazirlama (EczaneEfznHazirlama) ──
        Task<ApiResponse<HazirlamaListeResponse>> GetHazirlamaListeAsync(HazirlamaListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateHazirlamaRequest reused for the update.
        /// </summary>
        Task<ApiResponse<HazirlamaDetailResponse>> GetHazirlamaByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<HazirlamaDetailResponse>> CreateHazirlamaAsync(CreateHazirlamaRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateHazirlamaAsync(int id, CreateHazirlamaRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteHazirlamaAsync(int id, CancellationToken cancellationToken = default);

        // ── KullanimTur (EczaneEfznKullanimTur) ──
        Task<ApiResponse<KullanimTurListeResponse>> GetKullanimTurListeAsync(KullanimTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateKullanimTurRequest reused for the update.
        /// </summary>
        Task<ApiResponse<KullanimTurDetailResponse>> GetKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<KullanimTurDetailResponse>> CreateKullanimTurAsync(CreateKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateKullanimTurAsync(int id, CreateKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteKullanimTurAsync(int id, CancellationToken cancellationToken = default);

        // ── MakinaArac (EczaneEfznMakinaArac) ──
        Task<ApiResponse<MakinaAracListeResponse>> GetMakinaAracListeAsync(MakinaAracListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateMakinaAracRequest reused for the update.
        /// </summary>
        Task<ApiResponse<MakinaAracDetailResponse>> GetMakinaAracByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<MakinaAracDetailResponse>> CreateMakinaAracAsync(CreateMakinaAracRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateMakinaAracAsync(int id, CreateMakinaAracRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteMakinaAracAsync(int id, CancellationToken cancellationToken = default);

        // ── RafOmru (EczaneEfznRafOmru) ──
        Task<ApiResponse<RafOmruListeResponse>> GetRafOmruListeAsync(RafOmruListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateRafOmruRequest reused for the update.
        /// </summary>
        Task<ApiResponse<RafOmruDetailResponse>> GetRafOmruByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<RafOmruDetailResponse>> CreateRafOmruAsync(CreateRafOmruRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateRafOmruAsync(int id, CreateRafOmruRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteRafOmruAsync(int id, CancellationToken cancellationToken = default);

        // ── ReceteTur (EczaneEfznReceteTur) ──
        Task<ApiResponse<ReceteTurListeResponse>> GetReceteTurListeAsync(ReceteTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateReceteTurRequest reused for the update.
        /// </summary>
        Task<ApiResponse<ReceteTurDetailResponse>> GetReceteTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<ReceteTurDetailResponse>> CreateReceteTurAsync(CreateReceteTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateReceteTurAsync(int id, CreateReceteTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteReceteTurAsync(int id, CancellationToken cancellationToken = default);

        // ── UrunTur (EczaneEfznUrunTur) ──
        Task<ApiResponse<UrunTurListeResponse>> GetUrunTurListeAsync(UrunTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateUrunTurRequest reused for the update.
        /// </summary>
        Task<ApiResponse<UrunTurDetailResponse>> GetUrunTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<UrunTurDetailResponse>> CreateUrunTurAsync(CreateUrunTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateUrunTurAsync(int id, CreateUrunTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteUrunTurAsync(int id, CancellationToken cancellationToken = default);

        // ── IlacFirma (EczaneEfznIlacFirma) ──
        Task<ApiResponse<IlacFirmaListeResponse>> GetIlacFirmaListeAsync(IlacFirmaListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, and separate from the IlacFirmaTavsiye section, which has its
        /// own models and two extra bulk calls.
        /// </summary>
        Task<ApiResponse<IlacFirmaDetailResponse>> GetIlacFirmaByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacFirmaDetailResponse>> CreateIlacFirmaAsync(CreateIlacFirmaRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacFirmaAsync(int id, CreateIlacFirmaRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacFirmaAsync(int id, CancellationToken cancellationToken = default);

        // ── UygulamaYolu (EczaneEfznUygulamaYolu) ──
        Task<ApiResponse<UygulamaYoluListeResponse>> GetUygulamaYoluListeAsync(UygulamaYoluListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateUygulamaYoluRequest reused for the update.
        /// </summary>
        Task<ApiResponse<UygulamaYoluDetailResponse>> GetUygulamaYoluByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<UygulamaYoluDetailResponse>> CreateUygulamaYoluAsync(CreateUygulamaYoluRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateUygulamaYoluAsync(int id, CreateUygulamaYoluRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteUygulamaYoluAsync(int id, CancellationToken cancellationToken = default);

        // ── YeniDoganKullanimTur (EczaneEfznYeniDoganKullanimTur) ──
        Task<ApiResponse<YeniDoganKullanimTurListeResponse>> GetYeniDoganKullanimTurListeAsync(YeniDoganKullanimTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape as the other KullanimTur-style tables in this block.
        /// </summary>
        Task<ApiResponse<YeniDoganKullanimTurDetailResponse>> GetYeniDoganKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<YeniDoganKullanimTurDetailResponse>> CreateYeniDoganKullanimTurAsync(CreateYeniDoganKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateYeniDoganKullanimTurAsync(int id, CreateYeniDoganKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteYeniDoganKullanimTurAsync(int id, CancellationToken cancellationToken = default);

        // ── YaslilardaKullanimTur (EczaneEfznYaslilardaKullanimTur) ──
        Task<ApiResponse<YaslilardaKullanimTurListeResponse>> GetYaslilardaKullanimTurListeAsync(YaslilardaKullanimTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape as the other KullanimTur-style tables in this block.
        /// </summary>
        Task<ApiResponse<YaslilardaKullanimTurDetailResponse>> GetYaslilardaKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<YaslilardaKullanimTurDetailResponse>> CreateYaslilardaKullanimTurAsync(CreateYaslilardaKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateYaslilardaKullanimTurAsync(int id, CreateYaslilardaKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteYaslilardaKullanimTurAsync(int id, CancellationToken cancellationToken = default);

        // ── YetiskinlerdeKullanimTur (EczaneEfznYetiskinlerdeKullanimTur) ──
        Task<ApiResponse<YetiskinlerdeKullanimTurListeResponse>> GetYetiskinlerdeKullanimTurListeAsync(YetiskinlerdeKullanimTurListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape as the other KullanimTur-style tables in this block.
        /// </summary>
        Task<ApiResponse<YetiskinlerdeKullanimTurDetailResponse>> GetYetiskinlerdeKullanimTurByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<YetiskinlerdeKullanimTurDetailResponse>> CreateYetiskinlerdeKullanimTurAsync(CreateYetiskinlerdeKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateYetiskinlerdeKullanimTurAsync(int id, CreateYetiskinlerdeKullanimTurRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteYetiskinlerdeKullanimTurAsync(int id, CancellationToken cancellationToken = default);

        // ── IlacKullanimAmac (EczaneEfznIlacKullanimAmac) ──
        Task<ApiResponse<IlacKullanimAmacListeResponse>> GetIlacKullanimAmacListeAsync(IlacKullanimAmacListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateIlacKullanimAmacRequest reused for the update.
        /// </summary>
        Task<ApiResponse<IlacKullanimAmacDetailResponse>> GetIlacKullanimAmacByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacKullanimAmacDetailResponse>> CreateIlacKullanimAmacAsync(CreateIlacKullanimAmacRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacKullanimAmacAsync(int id, CreateIlacKullanimAmacRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacKullanimAmacAsync(int id, CancellationToken cancellationToken = default);

        // ── IlacBesinEtkilesimi ──
        Task<ApiResponse<IlacBesinEtkilesimiListeResponse>> GetIlacBesinEtkilesimiListeAsync(IlacBesinEtkilesimiListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateIlacBesinEtkilesimiRequest reused for the update.
        /// </summary>
        Task<ApiResponse<IlacBesinEtkilesimiDetailResponse>> GetIlacBesinEtkilesimiByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacBesinEtkilesimiDetailResponse>> CreateIlacBesinEtkilesimiAsync(CreateIlacBesinEtkilesimiRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacBesinEtkilesimiAsync(int id, CreateIlacBesinEtkilesimiRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacBesinEtkilesimiAsync(int id, CancellationToken cancellationToken = default);

        // ── IlacIlacEtkilesimi ──
        Task<ApiResponse<IlacIlacEtkilesimiListeResponse>> GetIlacIlacEtkilesimiListeAsync(IlacIlacEtkilesimiListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateIlacIlacEtkilesimiRequest reused for the update.
        /// </summary>
        Task<ApiResponse<IlacIlacEtkilesimiDetailResponse>> GetIlacIlacEtkilesimiByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacIlacEtkilesimiDetailResponse>> CreateIlacIlacEtkilesimiAsync(CreateIlacIlacEtkilesimiRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacIlacEtkilesimiAsync(int id, CreateIlacIlacEtkilesimiRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacIlacEtkilesimiAsync(int id, CancellationToken cancellationToken = default);

        // ── IlacKesinlikleKullanilmama ──
        Task<ApiResponse<IlacKesinlikleKullanilmamaListeResponse>> GetIlacKesinlikleKullanilmamaListeAsync(IlacKesinlikleKullanilmamaListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateIlacKesinlikleKullanilmamaRequest reused for the
        /// update.
        /// </summary>
        Task<ApiResponse<IlacKesinlikleKullanilmamaDetailResponse>> GetIlacKesinlikleKullanilmamaByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacKesinlikleKullanilmamaDetailResponse>> CreateIlacKesinlikleKullanilmamaAsync(CreateIlacKesinlikleKullanilmamaRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacKesinlikleKullanilmamaAsync(int id, CreateIlacKesinlikleKullanilmamaRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacKesinlikleKullanilmamaAsync(int id, CancellationToken cancellationToken = default);

        // ── IlacKullanimSekil (EczaneEfznIlacKullanimSekil) ──
        Task<ApiResponse<IlacKullanimSekilListeResponse>> GetIlacKullanimSekilListeAsync(IlacKullanimSekilListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateIlacKullanimSekilRequest reused for the update.
        /// </summary>
        Task<ApiResponse<IlacKullanimSekilDetailResponse>> GetIlacKullanimSekilByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacKullanimSekilDetailResponse>> CreateIlacKullanimSekilAsync(CreateIlacKullanimSekilRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacKullanimSekilAsync(int id, CreateIlacKullanimSekilRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacKullanimSekilAsync(int id, CancellationToken cancellationToken = default);

        // ── IlacSaklamaKosullari ──
        Task<ApiResponse<IlacSaklamaKosullariListeResponse>> GetIlacSaklamaKosullariListeAsync(IlacSaklamaKosullariListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateIlacSaklamaKosullariRequest reused for the update.
        /// </summary>
        Task<ApiResponse<IlacSaklamaKosullariDetailResponse>> GetIlacSaklamaKosullariByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacSaklamaKosullariDetailResponse>> CreateIlacSaklamaKosullariAsync(CreateIlacSaklamaKosullariRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacSaklamaKosullariAsync(int id, CreateIlacSaklamaKosullariRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacSaklamaKosullariAsync(int id, CancellationToken cancellationToken = default);

        // ── IlacUyariOnlem (EczaneEfznIlacUyariOnlem) ──
        Task<ApiResponse<IlacUyariOnlemListeResponse>> GetIlacUyariOnlemListeAsync(IlacUyariOnlemListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same five-member shape, with CreateIlacUyariOnlemRequest reused for the update.
        /// </summary>
        Task<ApiResponse<IlacUyariOnlemDetailResponse>> GetIlacUyariOnlemByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacUyariOnlemDetailResponse>> CreateIlacUyariOnlemAsync(CreateIlacUyariOnlemRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacUyariOnlemAsync(int id, CreateIlacUyariOnlemRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacUyariOnlemAsync(int id, CancellationToken cancellationToken = default);

        // ── YanEtki (IlacYanEtkileri) ──
        Task<ApiResponse<IlacYanEtkiListeResponse>> GetIlacYanEtkiListeAsync(IlacYanEtkiListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Last section with the plain five-member shape. The models here are named IlacYanEtki
        /// rather than after the section label.
        /// </summary>
        Task<ApiResponse<IlacYanEtkiDetailResponse>> GetIlacYanEtkiByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<IlacYanEtkiDetailResponse>> CreateIlacYanEtkiAsync(CreateIlacYanEtkiRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateIlacYanEtkiAsync(int id, CreateIlacYanEtkiRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIlacYanEtkiAsync(int id, CancellationToken cancellationToken = default);

        // ── UygulamaGuncelleme (EczaneEfznUygulamaGuncelleme) ──
        Task<ApiResponse<UygulamaGuncellemeListeResponse>> GetUygulamaGuncellemeListeAsync(UygulamaGuncellemeListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Starts with the standard five members, then adds file upload and firma assignment calls
        /// that the plain reference tables lack.
        /// </summary>
        Task<ApiResponse<UygulamaGuncellemeDetailResponse>> GetUygulamaGuncellemeByIdAsync(int id, CancellationToken cancellationToken = default);
        Task<ApiResponse<UygulamaGuncellemeDetailResponse>> CreateUygulamaGuncellemeAsync(CreateUygulamaGuncellemeRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> UpdateUygulamaGuncellemeAsync(int id, CreateUygulamaGuncellemeRequest request, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteUygulamaGuncellemeAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// The caller supplies the Stream and the fileName for one guncelleme id and gets the
        /// detail model back. The signature does not address stream position or disposal.
        /// </summary>
        Task<ApiResponse<UygulamaGuncellemeDetailResponse>> UploadGuncellemeDosyaAsync(int id, Stream fileStream, string fileName, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns the current assignments for one guncelleme id as an unpaged IReadOnlyList, while
        /// the next call pages through firmas with a request model.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<FirmaGuncellemeAtamaResponse>>> GetGuncellemeAtamalarAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes both the guncelleme id and a GuncellemeFirmaAtamaListeRequest, and returns a page
        /// model.
        /// </summary>
        Task<ApiResponse<GuncellemeFirmaAtamaListeResponse>> GetGuncellemeFirmaAtamaListeAsync(int id, GuncellemeFirmaAtamaListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the same id and request type as the paged call above but returns firma numbers as
        /// IReadOnlyList&lt;int&gt; instead of a page model.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<int>>> GetGuncellemeFirmaAtamaFirmaNolarAsync(int id, GuncellemeFirmaAtamaListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes no separate guncelleme id. Everything the assignment needs goes inside
        /// FirmaGuncellemeAtamaRequest.
        /// </summary>
        Task<ApiResponse<bool>> FirmaGuncellemeAtaAsync(FirmaGuncellemeAtamaRequest request, CancellationToken cancellationToken = default);

        // ── Client Güncelleme ──
        Task<ApiResponse<ClientGuncellemeKontrolResponse>> ClientGuncellemeKontrolAsync(string istemciAnahtar, string mevcutSurum, string kanal = null, string platform = null, string arch = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns Task&lt;string&gt; rather than an ApiResponse, so no wrapper carries the
        /// outcome. hedefDosyaYolu is a path string, and indirmeIlerleme is an optional
        /// Action&lt;int, long, long&gt; that defaults to null. The signature does not say which of
        /// the three values means what.
        /// </summary>
        Task<string> IndirGuncellemeDosyaAsync(int guncellemeNo, string istemciAnahtar, string hedefDosyaYolu, Action<int, long, long> indirmeIlerleme = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// kanal, platform and arch default to null. These are the same optional trio that
        /// ClientGuncellemeKontrolAsync takes after mevcutSurum.
        /// </summary>
        Task<ApiResponse<KurulumSurumListResponse>> GetKurulumSurumlerAsync(string kanal = null, string platform = null, string arch = null, CancellationToken cancellationToken = default);

        // ── Client Firma Ayarları ──
        Task<ApiResponse<AyarListeResponse>> GetClientFirmaAyarAsync(string istemciAnahtar, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes ClientAyarRequest, the same model the istemci save and sync calls below take, yet
        /// it returns bool where the istemci save returns int.
        /// </summary>
        Task<ApiResponse<bool>> SaveClientFirmaAyarAsync(ClientAyarRequest request, CancellationToken cancellationToken = default);

        // ── Client İstemci Ayarları ──
        Task<ApiResponse<AyarListeResponse>> GetClientIstemciAyarAsync(string istemciAnahtar, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns ApiResponse&lt;int&gt; rather than the bool of SaveClientFirmaAyarAsync, though
        /// both take ClientAyarRequest.
        /// </summary>
        Task<ApiResponse<int>> SaveClientIstemciAyarAsync(ClientAyarRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Third call taking ClientAyarRequest. It returns SyncAyarDefaultsResponse instead of a
        /// bool or int.
        /// </summary>
        Task<ApiResponse<SyncAyarDefaultsResponse>> SyncClientAyarDefaultsAsync(ClientAyarRequest request, CancellationToken cancellationToken = default);

        // ── Client Reçete ──
        Task<ApiResponse<ClientReceteKaydetResponse>> SaveClientReceteAsync(ClientReceteKaydetRequest request, CancellationToken cancellationToken = default);
        // ── Client Elden Satış ──
        Task<ApiResponse<ClientEldenSatisKaydetResponse>> SaveClientEldenSatisAsync(ClientEldenSatisKaydetRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Rapor olay data goes up through this ingest call, and rapor ozet data comes back through
        /// PullClientRaporOzetAsync. Each has its own request and response model.
        /// </summary>
        Task<ApiResponse<ClientRaporOlayIngestResponse>> IngestClientRaporOlayAsync(ClientRaporOlayIngestRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Pull side of the rapor pair, taking ClientRaporOzetPullRequest.
        /// </summary>
        Task<ApiResponse<ClientRaporOzetPullResponse>> PullClientRaporOzetAsync(ClientRaporOzetPullRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Client-side ingest of crash reports. The admin reading and deletion calls for those
        /// reports follow under the Çökme Raporu section.
        /// </summary>
        Task<ApiResponse<ClientCokmeRaporIngestResponse>> IngestClientCokmeRaporAsync(ClientCokmeRaporIngestRequest request, CancellationToken cancellationToken = default);

        // ── Çökme Raporu (yönetim) ──
        Task<ApiResponse<IstemciCokmeRaporListeResponse>> GetIstemciCokmeRaporListeAsync(IstemciCokmeRaporListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Keyed by a parameter named no rather than id, as is DeleteIstemciCokmeRaporAsync below.
        /// </summary>
        Task<ApiResponse<IstemciCokmeRaporDetayResponse>> GetIstemciCokmeRaporDetayAsync(int no, CancellationToken cancellationToken = default);
        Task<ApiResponse<bool>> DeleteIstemciCokmeRaporAsync(int no, CancellationToken cancellationToken = default);
        /// <summary>
        /// Bulk deletion returns a count as ApiResponse&lt;int&gt;, in the same way as
        /// DeleteIlacFirmaTavsiyeBulkAsync.
        /// </summary>
        Task<ApiResponse<int>> TopluSilIstemciCokmeRaporAsync(IstemciCokmeRaporTopluSilRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Requires both istemciAnahtar and receteNo, unlike the admin GetRecetePanelByIdAsync,
        /// which takes only an int id.
        /// </summary>
        Task<ApiResponse<ClientReceteDetayResponse>> GetClientReceteByIdAsync(string istemciAnahtar, int receteNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// take defaults to 50, and the result is a flat IReadOnlyList of summaries with no paging
        /// model.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<ClientReceteOzetResponse>>> GetClientReceteListeAsync(string istemciAnahtar, int take = 50, CancellationToken cancellationToken = default);

        // ── Firma Veri Gönderim (Client) ──
        Task<ApiResponse<ClientFirmaVeriGonderimResponse>> GetClientFirmaVeriGonderimAsync(string istemciAnahtar, CancellationToken cancellationToken = default);

        // ── Client İla Ara (Hızlı Arama) ──
        Task<ApiResponse<ClientIlacAraResponse>> SearchClientIlacAsync(ClientIlacAraRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Request model in, typed model out, like the Ilac search call above it.
        /// </summary>
        Task<ApiResponse<ClientIlacKullanimBilgiResponse>> GetClientIlacKullanimBilgiAsync(ClientIlacKullanimBilgiRequest request, CancellationToken cancellationToken = default);

        /// <summary>1. sekme: Eczane Uygulama'da hazirlanma alanında görünen bilgilendirmeler (ilac, onemli, pediatri, ...)</summary>
        Task<ApiResponse<ClientIlacBilgilendirmeResponse>> GetClientIlacBilgilendirmeAsync(ClientIlacBilgilendirmeRequest request, CancellationToken cancellationToken = default);

        /// <summary>1. sekme üzerine firma/istemci bazlı özelleştirme listesi okuma.</summary>
        Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> GetClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeGetRequest request, CancellationToken cancellationToken = default);

        /// <summary>1. sekme özelleştirme satırını ekler/günceller (firma veya istemci).</summary>
        Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> SaveClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeSaveRequest request, CancellationToken cancellationToken = default);

        /// <summary>1. sekme özelleştirme satırını siler (firma veya istemci).</summary>
        Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>> DeleteClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeDeleteRequest request, CancellationToken cancellationToken = default);

        /// <summary>1. sekme özelleştirme listesi (admin ekranı; filtreli, sayfalı).</summary>
        Task<ApiResponse<ClientIlacTarifOzellestirmeListeResponse>> GetClientIlacTarifOzellestirmeListeAsync(ClientIlacTarifOzellestirmeListeRequest request, CancellationToken cancellationToken = default);

        /// <summary>1. sekme özelleştirme toplu silme.</summary>
        Task<ApiResponse<ClientIlacTarifOzellestirmeTopluSilResponse>> BulkDeleteClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeTopluSilRequest request, CancellationToken cancellationToken = default);

        /// <summary>Eczane Uygulaması → API: İlaç geri bildirimi.</summary>
        Task<ApiResponse<ClientIlacGeriBildirimResponse>> CreateClientIlacGeriBildirimAsync(ClientIlacGeriBildirimRequest request, CancellationToken cancellationToken = default);

        /// <summary>Geri bildirim detay ekranı için WP durumu + etiket sonuçları sorgu.</summary>
        Task<ApiResponse<ClientIlacGeriBildirimDurumResponse>> GetClientIlacGeriBildirimDurumAsync(ClientIlacGeriBildirimDurumRequest request, CancellationToken cancellationToken = default);

        // ── Client Vademecum Öner ──
        Task<ApiResponse<ClientVademecumOneriResponse>> GetClientVademecumOneriAsync(ClientVademecumOneriRequest request, CancellationToken cancellationToken = default);

        // ── Client Emanet ──
        Task<ApiResponse<ClientEmanetVerResponse>> CreateClientEmanetVerAsync(ClientEmanetVerRequest request, CancellationToken cancellationToken = default);

        // ── Client Hesap (Hesabım Ekranı) ──
        Task<ApiResponse<ClientHesapResponse>> GetClientHesapAsync(string istemciAnahtar, CancellationToken cancellationToken = default);
        /// <summary>
        /// Reads go by istemciAnahtar string, while updates carry everything inside
        /// ClientHesapUpdateRequest and return only bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateClientHesapAsync(ClientHesapUpdateRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The stream parameter is named jpegStream, but its type is a plain Stream, so the
        /// signature itself does not enforce any format.
        /// </summary>
        Task<ApiResponse<ClientProfilFotoUploadResponse>> UploadClientProfilFotoAsync(string istemciAnahtar, Stream jpegStream, string fileName, CancellationToken cancellationToken = default);

        // ── Client İl/İlçe Lookup ──
        Task<ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>> GetClientHesapIllerAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns the same IlIlceLookupItemResponse item type as the iller call above, filtered by
        /// a required ilNo.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<IlIlceLookupItemResponse>>> GetClientHesapIlcelerAsync(int ilNo, CancellationToken cancellationToken = default);

        // ── Client Lisans Sipariş ──
        Task<ApiResponse<ClientLisansSiparisOlusturResponse>> CreateClientLisansSiparisAsync(ClientLisansSiparisOlusturRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns a plain IReadOnlyList of package items for the client. The admin package calls
        /// below use their own paged list and detail models.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<ClientLisansYenilemePaketItemResponse>>> GetClientLisansYenilemePaketlerAsync(ClientLisansPaketlerRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Admin side of the licence packages, with the usual CRUD split.
        /// SaveLisansYenilemePaketRequest is shared by create and update.
        /// </summary>
        Task<ApiResponse<LisansYenilemePaketListeResponse>> GetLisansYenilemePaketListeAsync(LisansYenilemePaketListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns LisansYenilemePaketDetailResponse, which CreateLisansYenilemePaketAsync also
        /// returns.
        /// </summary>
        Task<ApiResponse<LisansYenilemePaketDetailResponse>> GetLisansYenilemePaketByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the same SaveLisansYenilemePaketRequest that the update call below takes.
        /// </summary>
        Task<ApiResponse<LisansYenilemePaketDetailResponse>> CreateLisansYenilemePaketAsync(SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The id is passed separately from the request, and the result is bool rather than the
        /// detail model.
        /// </summary>
        Task<ApiResponse<bool>> UpdateLisansYenilemePaketAsync(int id, SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool, like the other package deletes.
        /// </summary>
        Task<ApiResponse<bool>> DeleteLisansYenilemePaketAsync(int id, CancellationToken cancellationToken = default);

        // ── Eğitim Videoları ──
        Task<ApiResponse<EgitimVideoListeResponse>> GetEgitimVideoListeAsync(EgitimVideoListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// CRUD members follow the usual split, and SaveEgitimVideoRequest serves both create and
        /// update.
        /// </summary>
        Task<ApiResponse<EgitimVideoDetailResponse>> GetEgitimVideoByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes SaveEgitimVideoRequest, which UpdateEgitimVideoAsync also takes.
        /// </summary>
        Task<ApiResponse<EgitimVideoDetailResponse>> CreateEgitimVideoAsync(SaveEgitimVideoRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update by id with the shared save request, returning bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateEgitimVideoAsync(int id, SaveEgitimVideoRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteEgitimVideoAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Ordering can change three ways: by id with an explicit sira request, by a whole
        /// ReorderEgitimVideolariRequest, or one step at a time with the up and down calls. All of
        /// them return bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateEgitimVideoSiraAsync(int id, UpdateEgitimVideoSiraRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Reorders through a single ReorderEgitimVideolariRequest, with no id argument.
        /// </summary>
        Task<ApiResponse<bool>> ReorderEgitimVideolariAsync(ReorderEgitimVideolariRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes only an id. The up and down calls differ only by name, so choosing the wrong one
        /// still compiles.
        /// </summary>
        Task<ApiResponse<bool>> MoveEgitimVideoUpAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Down counterpart of the up call above, with an identical signature.
        /// </summary>
        Task<ApiResponse<bool>> MoveEgitimVideoDownAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Parameterless overall summary. The two calls below accept optional filters instead.
        /// </summary>
        Task<ApiResponse<EgitimVideoAnalizOzetResponse>> GetEgitimVideoAnalizOzetAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// All four filters are nullable and default to null. The result is a mutable
        /// List&lt;T&gt;, not the IReadOnlyList used by many other list calls.
        /// </summary>
        Task<ApiResponse<List<EgitimVideoAnalizVideoOzetItem>>> GetEgitimVideoAnalizVideoOzetAsync(int? firmaNo = null, int? istemciNo = null, DateTime? baslangic = null, DateTime? bitis = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same optional-filter pattern, with egitimVideoNo in place of istemciNo, and again a
        /// List&lt;T&gt; result.
        /// </summary>
        Task<ApiResponse<List<EgitimVideoAnalizFirmaItem>>> GetEgitimVideoAnalizFirmaAsync(int? firmaNo = null, int? egitimVideoNo = null, DateTime? baslangic = null, DateTime? bitis = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// Uses the generic EgitimVideoAnalizListeResponse&lt;T&gt; closed over
        /// EgitimVideoAnalizIstemciItem and takes a request model rather than loose filters.
        /// </summary>
        Task<ApiResponse<EgitimVideoAnalizListeResponse<EgitimVideoAnalizIstemciItem>>> GetEgitimVideoAnalizIstemciListeAsync(EgitimVideoAnalizIstemciListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Client-side video list by request model, separate from the admin list above.
        /// </summary>
        Task<ApiResponse<ClientEgitimVideoListeResponse>> GetClientEgitimVideoListeAsync(ClientEgitimVideoListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Upsert-style call returning bool. The izleme data arrives whole inside
        /// ClientEgitimVideoIzlemeRequest.
        /// </summary>
        Task<ApiResponse<bool>> UpsertClientEgitimVideoIzlemeAsync(ClientEgitimVideoIzlemeRequest request, CancellationToken cancellationToken = default);

        // ── Kampanyalar ──
        Task<ApiResponse<FirsatListeResponse>> GetFirsatListeAsync(FirsatListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Get-by-id returns FirsatDetailResponse, which CreateFirsatAsync also returns.
        /// </summary>
        Task<ApiResponse<FirsatDetailResponse>> GetFirsatByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes SaveFirsatRequest, which UpdateFirsatAsync reuses.
        /// </summary>
        Task<ApiResponse<FirsatDetailResponse>> CreateFirsatAsync(SaveFirsatRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update by id with the shared save request, returning bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateFirsatAsync(int id, SaveFirsatRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteFirsatAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same three ordering styles as the EgitimVideo section: an explicit sira per id, a
        /// whole-list reorder, and single-step moves. All return bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateFirsatSiraAsync(int id, UpdateFirsatSiraRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Reorders through ReorderFirsatlarRequest, with no id argument.
        /// </summary>
        Task<ApiResponse<bool>> ReorderFirsatlarAsync(ReorderFirsatlarRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The up and down moves share one signature, so choosing the wrong one still compiles.
        /// </summary>
        Task<ApiResponse<bool>> MoveFirsatUpAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Down counterpart of MoveFirsatUpAsync.
        /// </summary>
        Task<ApiResponse<bool>> MoveFirsatDownAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Sets firma assignments for one firsat id from FirsatFirmaAtamaRequest and returns bool.
        /// </summary>
        Task<ApiResponse<bool>> SetFirsatFirmaAtamaAsync(int id, FirsatFirmaAtamaRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Paged assignment list for one firsat id, driven by FirsatFirmaAtamaListeRequest.
        /// </summary>
        Task<ApiResponse<FirsatFirmaAtamaListeResponse>> GetFirsatFirmaAtamaListeAsync(int id, FirsatFirmaAtamaListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes only the id and returns a List&lt;int&gt;. The similar guncelleme call returns
        /// IReadOnlyList&lt;int&gt; and also takes a request.
        /// </summary>
        Task<ApiResponse<List<int>>> GetFirsatFirmaAtamaFirmaNolarAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// FirsatOrtak has its own CRUD and up/down members, but no whole-list reorder call.
        /// </summary>
        Task<ApiResponse<FirsatOrtakListeResponse>> GetFirsatOrtakListeAsync(FirsatOrtakListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns FirsatOrtakDetailResponse, which CreateFirsatOrtakAsync also returns.
        /// </summary>
        Task<ApiResponse<FirsatOrtakDetailResponse>> GetFirsatOrtakByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes SaveFirsatOrtakRequest, which UpdateFirsatOrtakAsync reuses.
        /// </summary>
        Task<ApiResponse<FirsatOrtakDetailResponse>> CreateFirsatOrtakAsync(SaveFirsatOrtakRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateFirsatOrtakAsync(int id, SaveFirsatOrtakRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteFirsatOrtakAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// The up and down moves share one signature.
        /// </summary>
        Task<ApiResponse<bool>> MoveFirsatOrtakUpAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Down counterpart of MoveFirsatOrtakUpAsync.
        /// </summary>
        Task<ApiResponse<bool>> MoveFirsatOrtakDownAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// FirsatSlayt mirrors FirsatOrtak: CRUD plus up and down moves, with no whole-list
        /// reorder.
        /// </summary>
        Task<ApiResponse<FirsatSlaytListeResponse>> GetFirsatSlaytListeAsync(FirsatSlaytListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns FirsatSlaytDetailResponse, which CreateFirsatSlaytAsync also returns.
        /// </summary>
        Task<ApiResponse<FirsatSlaytDetailResponse>> GetFirsatSlaytByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes SaveFirsatSlaytRequest, which UpdateFirsatSlaytAsync reuses.
        /// </summary>
        Task<ApiResponse<FirsatSlaytDetailResponse>> CreateFirsatSlaytAsync(SaveFirsatSlaytRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateFirsatSlaytAsync(int id, SaveFirsatSlaytRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteFirsatSlaytAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// The up and down moves share one signature.
        /// </summary>
        Task<ApiResponse<bool>> MoveFirsatSlaytUpAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Down counterpart of MoveFirsatSlaytUpAsync.
        /// </summary>
        Task<ApiResponse<bool>> MoveFirsatSlaytDownAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Parameterless read of the settings that SaveFirsatlarAyarAsync writes through its own
        /// request model.
        /// </summary>
        Task<ApiResponse<FirsatlarAyarResponse>> GetFirsatlarAyarAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes SaveFirsatlarAyarRequest and returns bool.
        /// </summary>
        Task<ApiResponse<bool>> SaveFirsatlarAyarAsync(SaveFirsatlarAyarRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The three client firsat calls take request models only, with no loose istemciAnahtar
        /// argument.
        /// </summary>
        Task<ApiResponse<ClientFirsatListeResponse>> GetClientFirsatListeAsync(ClientFirsatListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Client detail read through ClientFirsatDetayRequest.
        /// </summary>
        Task<ApiResponse<ClientFirsatDetayResponse>> GetClientFirsatDetayAsync(ClientFirsatDetayRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Event tracking returns bool, and all event data goes inside ClientFirsatOlayRequest.
        /// </summary>
        Task<ApiResponse<bool>> TrackClientFirsatOlayAsync(ClientFirsatOlayRequest request, CancellationToken cancellationToken = default);

        // ── Mağaza ──
        Task<ApiResponse<ClientMagazaKesfetResponse>> GetClientMagazaKesfetAsync(ClientMagazaKesfetRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Every Client Magaza call takes a single request model. The sepet calls all return
        /// ClientMagazaSepetResponse, so any of them can refresh the same cart view.
        /// </summary>
        Task<ApiResponse<ClientMagazaKampanyaResponse>> GetClientMagazaKampanyaAsync(ClientMagazaKampanyaRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Client order list by request model.
        /// </summary>
        Task<ApiResponse<ClientMagazaSiparisListeResponse>> GetClientMagazaSiparisListeAsync(ClientMagazaSiparisListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Order creation returns ClientMagazaSiparisResponse, not the list model.
        /// </summary>
        Task<ApiResponse<ClientMagazaSiparisResponse>> CreateClientMagazaSiparisAsync(ClientMagazaSiparisOlusturRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Client abonelik list by request model.
        /// </summary>
        Task<ApiResponse<ClientMagazaAbonelikListeResponse>> GetClientMagazaAbonelikListeAsync(ClientMagazaAbonelikListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Client fatura list by request model.
        /// </summary>
        Task<ApiResponse<ClientMagazaFaturaListeResponse>> GetClientMagazaFaturaListeAsync(ClientMagazaFaturaListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns ClientSozlesmePdfFileResponse, the type that DownloadClientSozlesmePdfAsync and
        /// DownloadMagazaAdminFaturaPdfAsync also return.
        /// </summary>
        Task<ApiResponse<ClientSozlesmePdfFileResponse>> DownloadClientMagazaFaturaPdfAsync(ClientMagazaFaturaIndirRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Toggle call with its own ClientMagazaFavoriToggleResponse.
        /// </summary>
        Task<ApiResponse<ClientMagazaFavoriToggleResponse>> ToggleClientMagazaFavoriAsync(ClientMagazaFavoriToggleRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Reads the cart. The three calls below return the same ClientMagazaSepetResponse.
        /// </summary>
        Task<ApiResponse<ClientMagazaSepetResponse>> GetClientMagazaSepetAsync(ClientMagazaSepetRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Upserts one kalem through ClientMagazaSepetKalemRequest.
        /// </summary>
        Task<ApiResponse<ClientMagazaSepetResponse>> UpsertClientMagazaSepetKalemAsync(ClientMagazaSepetKalemRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Removal takes its own ClientMagazaSepetKalemSilRequest rather than the upsert model.
        /// </summary>
        Task<ApiResponse<ClientMagazaSepetResponse>> RemoveClientMagazaSepetKalemAsync(ClientMagazaSepetKalemSilRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Clearing takes the same ClientMagazaSepetRequest as the plain cart read, so the two
        /// differ only by method.
        /// </summary>
        Task<ApiResponse<ClientMagazaSepetResponse>> ClearClientMagazaSepetAsync(ClientMagazaSepetRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns ClientMagazaOdemeBaslatResponse from ClientMagazaSiparisOdemeBaslatRequest.
        /// </summary>
        Task<ApiResponse<ClientMagazaOdemeBaslatResponse>> InitializeClientMagazaOdemeAsync(ClientMagazaSiparisOdemeBaslatRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// action is a free string passed next to the request, so the compiler does not limit its
        /// values.
        /// </summary>
        Task<ApiResponse<ClientMagazaAbonelikResponse>> UpdateClientMagazaAbonelikDurumAsync(string action, ClientMagazaAbonelikDurumRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Admin store product list via MagazaUrunListeRequest.
        /// </summary>
        Task<ApiResponse<MagazaUrunListeResponse>> GetMagazaUrunListeAsync(MagazaUrunListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Product detail by int id.
        /// </summary>
        Task<ApiResponse<MagazaUrunDetailResponse>> GetMagazaUrunByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Unlike most create calls here, the store save calls return ApiResponse&lt;int&gt;
        /// instead of a detail model.
        /// </summary>
        Task<ApiResponse<int>> SaveMagazaUrunAsync(SaveMagazaUrunRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update also returns ApiResponse&lt;int&gt;, not bool, and takes the same
        /// SaveMagazaUrunRequest as the save call.
        /// </summary>
        Task<ApiResponse<int>> UpdateMagazaUrunAsync(int id, SaveMagazaUrunRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteMagazaUrunAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Admin order list via MagazaSiparisListeRequest.
        /// </summary>
        Task<ApiResponse<MagazaSiparisListeResponse>> GetMagazaSiparisListeAsync(MagazaSiparisListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Status changes go by id with UpdateMagazaSiparisDurumRequest and return bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateMagazaSiparisDurumAsync(int id, UpdateMagazaSiparisDurumRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The four calls from here take siparisId rather than id. Create, sync and cancel return
        /// the same response type, while the etiket call has its own.
        /// </summary>
        Task<ApiResponse<MngKargoGonderiResponse>> CreateMngKargoGonderiAsync(int siparisId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns a separate etiket response type for the same siparisId.
        /// </summary>
        Task<ApiResponse<MngKargoEtiketResponse>> GetMngKargoEtiketAsync(int siparisId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Same signature and response type as the create and cancel calls, so only the name marks
        /// the operation.
        /// </summary>
        Task<ApiResponse<MngKargoGonderiResponse>> SyncMngKargoTakipAsync(int siparisId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Cancellation by siparisId with the same response type as create and sync.
        /// </summary>
        Task<ApiResponse<MngKargoGonderiResponse>> CancelMngKargoGonderiAsync(int siparisId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Parameterless store dashboard.
        /// </summary>
        Task<ApiResponse<MagazaDashboardResponse>> GetMagazaDashboardAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Slayt list via MagazaSlaytListeRequest.
        /// </summary>
        Task<ApiResponse<MagazaSlaytListeResponse>> GetMagazaSlaytListeAsync(MagazaSlaytListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Slayt detail by int id.
        /// </summary>
        Task<ApiResponse<MagazaSlaytDetailResponse>> GetMagazaSlaytByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Save and update return ApiResponse&lt;int&gt;, as with store products.
        /// </summary>
        Task<ApiResponse<int>> SaveMagazaSlaytAsync(SaveMagazaSlaytRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update by id returning ApiResponse&lt;int&gt;.
        /// </summary>
        Task<ApiResponse<int>> UpdateMagazaSlaytAsync(int id, SaveMagazaSlaytRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteMagazaSlaytAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Category list is parameterless, unlike the other store lists, which take a request.
        /// </summary>
        Task<ApiResponse<MagazaKategoriListeResponse>> GetMagazaKategoriListeAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns a list-item model, MagazaKategoriListItemResponse, rather than a separate detail
        /// type.
        /// </summary>
        Task<ApiResponse<MagazaKategoriListItemResponse>> GetMagazaKategoriByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Save returns ApiResponse&lt;int&gt;.
        /// </summary>
        Task<ApiResponse<int>> SaveMagazaKategoriAsync(SaveMagazaKategoriRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update by id returning ApiResponse&lt;int&gt;.
        /// </summary>
        Task<ApiResponse<int>> UpdateMagazaKategoriAsync(int id, SaveMagazaKategoriRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteMagazaKategoriAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Admin abonelik list via MagazaAbonelikListeRequest.
        /// </summary>
        Task<ApiResponse<MagazaAbonelikListeResponse>> GetMagazaAbonelikListeAsync(MagazaAbonelikListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Admin abonelik status changes go by id with their own request. The client version above
        /// takes an action string instead.
        /// </summary>
        Task<ApiResponse<bool>> UpdateMagazaAbonelikDurumAsync(int id, UpdateMagazaAbonelikDurumRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Admin fatura list via MagazaFaturaListeRequest.
        /// </summary>
        Task<ApiResponse<MagazaFaturaListeResponse>> GetMagazaFaturaListeAsync(MagazaFaturaListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Payment status update by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateMagazaFaturaOdemeDurumAsync(int id, UpdateMagazaFaturaOdemeDurumRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes only the int id and returns the shared ClientSozlesmePdfFileResponse type.
        /// </summary>
        Task<ApiResponse<ClientSozlesmePdfFileResponse>> DownloadMagazaAdminFaturaPdfAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Parameterless read of the store settings.
        /// </summary>
        Task<ApiResponse<MagazaAyarResponse>> GetMagazaAyarAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes SaveMagazaAyarRequest and returns bool.
        /// </summary>
        Task<ApiResponse<bool>> SaveMagazaAyarAsync(SaveMagazaAyarRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Licence siparis calls keyed by id. Upload, delete, approve and reject all return the
        /// detail model.
        /// </summary>
        Task<ApiResponse<LisansHavaleSiparisListeResponse>> GetLisansSiparisListeAsync(LisansHavaleSiparisListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Detail by int id.
        /// </summary>
        Task<ApiResponse<LisansHavaleSiparisDetailResponse>> GetLisansSiparisByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes a caller-supplied Stream and fileName. The signature says nothing about stream
        /// position or disposal.
        /// </summary>
        Task<ApiResponse<LisansHavaleSiparisDetailResponse>> UploadLisansSiparisBelgeAsync(int id, Stream fileStream, string fileName, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes only the id and returns the updated detail model.
        /// </summary>
        Task<ApiResponse<LisansHavaleSiparisDetailResponse>> DeleteLisansSiparisBelgeAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Approval by id returning the detail model.
        /// </summary>
        Task<ApiResponse<LisansHavaleSiparisDetailResponse>> OnaylaLisansSiparisAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Rejection takes ReddetLisansHavaleSiparisRequest in addition to the id.
        /// </summary>
        Task<ApiResponse<LisansHavaleSiparisDetailResponse>> ReddetLisansSiparisAsync(int id, ReddetLisansHavaleSiparisRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns a named tuple of Stream, FileName and ContentType instead of an ApiResponse, so
        /// no wrapper status accompanies the file. Disposing the returned Stream is not addressed
        /// by the signature.
        /// </summary>
        Task<(Stream Stream, string FileName, string ContentType)> DownloadLisansSiparisBelgeAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Summary of recete panel data driven by RecetePanelOzetRequest.
        /// </summary>
        Task<ApiResponse<RecetePanelOzetResponse>> GetRecetePanelOzetAsync(RecetePanelOzetRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Paged recete panel list via RecetePanelListeRequest.
        /// </summary>
        Task<ApiResponse<RecetePanelListeResponse>> GetRecetePanelListeAsync(RecetePanelListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Recete panel detail by int id.
        /// </summary>
        Task<ApiResponse<RecetePanelDetailResponse>> GetRecetePanelByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// First of four filter lookups that chain: iller takes nothing, firmalar takes the
        /// nullable ilNo, subeler takes firmaNo, and istemciler takes firmaSubeNo. All return
        /// RecetePanelFiltreItemResponse lists.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelIllerAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// ilNo is nullable, so this level can be requested without choosing an il first.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelFirmalarAsync(int? ilNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// Requires a firmaNo, unlike the optional ilNo of the level above.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelSubelerAsync(int firmaNo, CancellationToken cancellationToken = default);
        /// <summary>
        /// Requires firmaSubeNo, the last link in the filter chain.
        /// </summary>
        Task<ApiResponse<IReadOnlyList<RecetePanelFiltreItemResponse>>> GetRecetePanelIstemcilerAsync(int firmaSubeNo, CancellationToken cancellationToken = default);

        /// <summary>
        /// Returns a mutable List&lt;T&gt; of table catalog items, with no parameters.
        /// </summary>
        Task<ApiResponse<List<LegacySyncTableCatalogItemResponse>>> GetLegacySyncTablesAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Parameterless status read for legacy sync.
        /// </summary>
        Task<ApiResponse<LegacySyncStatusResponse>> GetLegacySyncStatusAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Parameterless source test with its own response type.
        /// </summary>
        Task<ApiResponse<LegacySyncTestSourceResponse>> LegacySyncTestSourceAsync(CancellationToken cancellationToken = default);
        /// <summary>
        /// Dry run and start take separate request models and return separate response types.
        /// </summary>
        Task<ApiResponse<LegacySyncDryRunResponse>> LegacySyncDryRunAsync(LegacySyncDryRunRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Start uses LegacySyncStartRequest and returns LegacySyncStartResponse.
        /// </summary>
        Task<ApiResponse<LegacySyncStartResponse>> LegacySyncStartAsync(LegacySyncStartRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The only member taking a Guid. It identifies the run to cancel, and the payload comes
        /// back untyped as object.
        /// </summary>
        Task<ApiResponse<object>> LegacySyncCancelAsync(Guid runId, CancellationToken cancellationToken = default);

        // ── Destek Talepleri (Admin) ──
        Task<ApiResponse<DestekTalepListeResponse>> GetDestekTalepListeAsync(DestekTalepListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Admin detail by int id. The client-side equivalent takes a ClientDestekTalepByIdRequest
        /// instead.
        /// </summary>
        Task<ApiResponse<DestekTalepDetailResponse>> GetDestekTalepByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// The reply goes by id with DestekTalepYanitlaRequest and returns bool. The client reply
        /// returns ApiResponse&lt;int&gt;.
        /// </summary>
        Task<ApiResponse<bool>> YanitlaDestekTalepAsync(int id, DestekTalepYanitlaRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Status update by id with DestekTalepDurumRequest, returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DurumGuncelleDestekTalepAsync(int id, DestekTalepDurumRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteDestekTalepAsync(int id, CancellationToken cancellationToken = default);

        // ── Sözleşmeler (Admin) ──
        Task<ApiResponse<SozlesmeListeResponse>> GetSozlesmeListeAsync(SozlesmeListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Detail by int id. CreateSozlesmeAsync returns the same type.
        /// </summary>
        Task<ApiResponse<SozlesmeDetailResponse>> GetSozlesmeByIdAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes SaveSozlesmeRequest, which UpdateSozlesmeAsync reuses.
        /// </summary>
        Task<ApiResponse<SozlesmeDetailResponse>> CreateSozlesmeAsync(SaveSozlesmeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Update by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> UpdateSozlesmeAsync(int id, SaveSozlesmeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Deletion by id returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DeleteSozlesmeAsync(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Version publishing takes the sozlesme id plus SozlesmeVersiyonYayinlaRequest.
        /// </summary>
        Task<ApiResponse<bool>> VersiyonYayinlaAsync(int id, SozlesmeVersiyonYayinlaRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Needs both the sozlesme id and a versiyonId. Both are ints, so passing them in the wrong
        /// order compiles.
        /// </summary>
        Task<ApiResponse<bool>> VersiyonAktifleAsync(int id, int versiyonId, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes id, versiyonId and a request model together, with the same int-order caveat as the
        /// call above.
        /// </summary>
        Task<ApiResponse<SozlesmeFirmaOnayListeResponse>> GetSozlesmeFirmaOnaylarAsync(int id, int versiyonId, SozlesmeFirmaOnayListeRequest request, CancellationToken cancellationToken = default);

        // ── Client Destek Talepleri ──
        Task<ApiResponse<List<ClientDestekTalepListItemResponse>>> GetClientDestekTalepListeAsync(ClientDestekTalepListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Creation returns the detail model, and the list above returns a mutable List&lt;T&gt;.
        /// </summary>
        Task<ApiResponse<ClientDestekTalepDetailResponse>> CreateClientDestekTalepAsync(ClientDestekTalepOlusturRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Lookup goes through ClientDestekTalepByIdRequest rather than a bare int.
        /// </summary>
        Task<ApiResponse<ClientDestekTalepDetailResponse>> GetClientDestekTalepByIdAsync(ClientDestekTalepByIdRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// The client reply returns ApiResponse&lt;int&gt;, unlike the bool returned by the admin
        /// YanitlaDestekTalepAsync.
        /// </summary>
        Task<ApiResponse<int>> YanitlaClientDestekTalepAsync(ClientDestekTalepYanitlaRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Client status change via request model, returning bool.
        /// </summary>
        Task<ApiResponse<bool>> DurumGuncelleClientDestekTalepAsync(ClientDestekTalepDurumRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// mesajNo is nullable, while destekTalepNo is required. contentType defaults to null and
        /// sits just before cancellationToken.
        /// </summary>
        Task<ApiResponse<ClientDestekTalepDosyaResponse>> UploadClientDestekTalepDosyaAsync(string istemciAnahtar, int destekTalepNo, int? mesajNo, Stream fileStream, string fileName, string contentType = null, CancellationToken cancellationToken = default);

        // ── Client Sözleşme ──
        Task<ApiResponse<List<ClientSozlesmeListItemResponse>>> GetClientSozlesmeListeAsync(ClientSozlesmeListeRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Approval goes through a request model and returns ClientSozlesmeOnaylaResponse.
        /// </summary>
        Task<ApiResponse<ClientSozlesmeOnaylaResponse>> OnaylaClientSozlesmeAsync(ClientSozlesmeOnaylaRequest request, CancellationToken cancellationToken = default);
        /// <summary>
        /// Returns the same ClientSozlesmePdfFileResponse as the two fatura PDF downloads.
        /// </summary>
        Task<ApiResponse<ClientSozlesmePdfFileResponse>> DownloadClientSozlesmePdfAsync(ClientSozlesmePdfRequest request, CancellationToken cancellationToken = default);

        // ── Client Uygulama Hakkında ──
        Task<ApiResponse<ClientUygulamaHakkindaResponse>> GetClientUygulamaHakkindaAsync(ClientUygulamaHakkindaRequest request, CancellationToken cancellationToken = default);
    }
}
