/*
 * Wraps the user, contract, user-notification, permission and generic action endpoints of the API.
 * Every method builds a route, sends it through the shared SendAsync and passes the
 * HttpResponseMessage to ReadApiResponseAsync, which yields the ApiResponse of the wanted type.
 * POST calls carry a UTF-8 JSON body, and GET calls put the id straight into the path. Several
 * route prefixes come from StringTable and are joined to the id with no separator added here, so
 * each prefix must already end where the id belongs.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Localization;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<SozlesmeListeResponse>> GetSozlesmeListeAsync(SozlesmeListeRequest request, CancellationToken cancellationToken = default)
    {
        // The body is serialized with the shared JsonOptions, unlike the other bodies below, which
        // use the default System.Text.Json settings.
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            "application/json");

        var response = await SendAsync(HttpMethod.Post, "/api/sozlesmeler/liste", cancellationToken, content);
        return await ReadApiResponseAsync<SozlesmeListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<UserBildirimListeResponse>> GetUserBildirimListeAsync(UserBildirimListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        // A null request becomes an empty UserBildirimListeRequest, so the server gets an object
        // with default values rather than the JSON literal null.
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new UserBildirimListeRequest()),
            Encoding.UTF8,
            "application/json");

        var response = await SendAsync(HttpMethod.Post, "/api/user-bildirimler/liste", cancellationToken, content);
        return await ReadApiResponseAsync<UserBildirimListeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<UserBildirimDetailResponse>> GetUserBildirimDetayAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.GetString284()}{id}", cancellationToken);
        return await ReadApiResponseAsync<UserBildirimDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<TResponse>> ActionGetByIdAsync<TResponse>(string basePath, int id, CancellationToken cancellationToken = default)
    {
        // The route is basePath, then a StringTable segment, then the id, so one method serves any
        // resource that offers this lookup under its own base path.
        var response = await SendAsync(HttpMethod.Get, $"{basePath}{StringTable.GetString21()}{id}", cancellationToken);
        return await ReadApiResponseAsync<TResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<TResponse>> ActionSaveAsync<TResponse, TRequest>(string basePath, TRequest? request, CancellationToken cancellationToken = default)
        where TRequest : new()
    {
        // TRequest needs a parameterless constructor only so that a null request can be sent as a
        // fresh default instance.
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new TRequest()),
            Encoding.UTF8,
            "application/json");

        // basePath is joined directly to /api/action-save, so a trailing slash on basePath would
        // give a double slash in the route.
        var response = await SendAsync(
            HttpMethod.Post,
            $"{basePath}/api/action-save",
            cancellationToken,
            content);

        return await ReadApiResponseAsync<TResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<IReadOnlyList<UserListItemResponse>>> GetUsersAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, "/api/user-get", cancellationToken);
        return await ReadApiResponseAsync<IReadOnlyList<UserListItemResponse>>(response, cancellationToken);
    }

    public async Task<ApiResponse<UserDetailResponse>> GetUserDetailAsync(int userId, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.GetString70()}{userId}", cancellationToken);
        return await ReadApiResponseAsync<UserDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<UserPermissionsDetailResponse>> GetUserPermissionsDetailAsync(int userId, CancellationToken cancellationToken = default)
    {
        // Same prefix as GetUserDetailAsync with /permissions after the id, so userId 7 gives the
        // prefix followed by 7/permissions.
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.GetString70()}{userId}/permissions", cancellationToken);
        return await ReadApiResponseAsync<UserPermissionsDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<PermissionsResponse>> GetRolePermissionsAsync(int roleId, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{StringTable.GetString277()}{roleId}{StringTable.GetString286()}", cancellationToken);
        return await ReadApiResponseAsync<PermissionsResponse>(response, cancellationToken);
    }
}
