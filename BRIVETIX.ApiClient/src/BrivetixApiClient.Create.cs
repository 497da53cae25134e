/*
 * Each method sends one request to the API and returns the reply as a typed ApiResponse. Where a
 * body is sent, the request model is serialized to UTF-8 JSON in a StringContent. Admin routes are
 * sent through SendAsync and client routes through SendClientAsync. Every response is passed to
 * ReadResponseAsync with the same cancellation token to build the result. Some methods serialize
 * with JsonOptions and others with the serializer's default settings, so field naming in the body
 * can differ between calls.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Certificates;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using static System.Net.Mime.MediaTypeNames;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// The body carries only sourceUserId and mode, while targetUserId goes into the route. For
    /// example, source 7, target 12 and a mode posts the pair (7, mode) to
    /// /api/v1/admin/users/12/select-client.
    /// </summary>
    public async Task<ApiResponse<bool>> BayiSecAsync(int sourceUserId, int targetUserId, string mode, CancellationToken cancellationToken = default)
    {
        StringContent content = new(JsonSerializer.Serialize(new UserModePair<int, string>(sourceUserId, mode), JsonOptions), Encoding.UTF8, Application.Json);
        var response = await SendAsync(HttpMethod.Post, $"/api/v1/admin/users/{targetUserId}/select-client", cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<BayiDetailResponse>> CreateBayiAsync(CreateBayiRequest request, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default instance, so the server receives an object with
        // default field values instead of the JSON literal null.
        request ??= new CreateBayiRequest();
        // This call omits JsonOptions and uses the default System.Text.Json settings, so property
        // naming may not match the calls that pass JsonOptions.
        StringContent content = new(JsonSerializer.Serialize(request), Encoding.UTF8, Application.Json);
        var response = await SendAsync(HttpMethod.Post, "/api/v1/admin/users/bayi", cancellationToken, content);
        return await ReadResponseAsync<BayiDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<BilgilendirmeDetailResponse>> CreateBilgilendirmeAsync(CreateBilgilendirmeRequest request, CancellationToken cancellationToken = default)
    {
        // The null handling and the default serializer settings are the same as in
        // CreateBayiAsync.
        request ??= new CreateBilgilendirmeRequest();
        StringContent content = new(JsonSerializer.Serialize(request), Encoding.UTF8, Application.Json);
        var response = await SendAsync(HttpMethod.Post, "/api/v1/admin/content/bilgilendirme", cancellationToken, content);
        return await ReadResponseAsync<BilgilendirmeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientGuncellemeKontrolResponse>> GetGuncellemeKontrolAsync(CancellationToken cancellationToken = default)
    {
        // This is a GET with no body, so only the route and the token are passed. The response is
        // disposed once ReadResponseAsync returns.
        using var response = await SendAsync(HttpMethod.Get, "/api/v1/client/guncelleme/kontrol", cancellationToken);
        return await ReadResponseAsync<ClientGuncellemeKontrolResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientDestekTalepDetailResponse>> CreateDestekTalepAsync(ClientDestekTalepOlusturRequest request, CancellationToken cancellationToken = default)
    {
        // No null substitution is done here, so a null request serializes to the JSON literal null
        // rather than an empty object.
        StringContent content = new(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, Application.Json);
        var response = await SendClientAsync(HttpMethod.Post, "/api/v1/client/destek/talep", cancellationToken, content);
        return await ReadResponseAsync<ClientDestekTalepDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientEmanetVerResponse>> CreateEmanetVerAsync(ClientEmanetVerRequest request, CancellationToken cancellationToken = default)
    {
        StringContent content = new(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, Application.Json);
        var response = await SendClientAsync(HttpMethod.Post, "/api/v1/client/emanet/ver", cancellationToken, content);
        return await ReadResponseAsync<ClientEmanetVerResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacGeriBildirimResponse>> CreateIlacGeriBildirimAsync(ClientIlacGeriBildirimRequest request, CancellationToken cancellationToken = default)
    {
        StringContent content = new(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, Application.Json);
        var response = await SendClientAsync(HttpMethod.Post, "/api/v1/client/ilac-geri-bildirim", cancellationToken, content);
        return await ReadResponseAsync<ClientIlacGeriBildirimResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientLisansSiparisOlusturResponse>> CreateLisansSiparisAsync(ClientLisansSiparisOlusturRequest request, CancellationToken cancellationToken = default)
    {
        StringContent content = new(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, Application.Json);
        var response = await SendClientAsync(HttpMethod.Post, "/api/v1/client/lisans-siparis", cancellationToken, content);
        return await ReadResponseAsync<ClientLisansSiparisOlusturResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientMagazaSiparisResponse>> CreateMagazaSiparisAsync(ClientMagazaSiparisOlusturRequest request, CancellationToken cancellationToken = default)
    {
        using StringContent content = new(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, Application.Json);
        // Both the content and the response are disposed at the end of the method, after
        // ReadResponseAsync has finished reading the body.
        using var response = await SendClientAsync(HttpMethod.Post, "/api/v1/client/magaza/siparis", cancellationToken, content);
        return await ReadResponseAsync<ClientMagazaSiparisResponse>(response, cancellationToken);
    }
}
