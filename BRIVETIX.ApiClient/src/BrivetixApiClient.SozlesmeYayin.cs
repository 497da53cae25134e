/*
 * Each public method serializes an optional request body, sends it with a route built from
 * string-table segments and any ids, and returns the result of ReadApiResponseAsync typed to the
 * expected payload (object, bool or int). The same cancellation token is passed to both the send
 * and the read, so cancelling stops either stage. Bodies come from one of three sources: a
 * company-number record serialized with default settings, a request object serialized with
 * JsonOptions, or a fixed table string. Every method except the support-ticket reply with no id
 * goes through SendAsync.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using Certificates;
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using Localization;

namespace BRIVETIX.ApiClient;

/// <summary>
/// BRIVETIX API HTTP Client implementation
/// </summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<object>> SecureSozlesmeYayinlaAsync(int firmaNo, CancellationToken cancellationToken = default)
    {
        // The company number is wrapped in CompanyNoRecord and serialized with the serializer's
        // default settings, not with JsonOptions as the request-object methods below are.
        var request = new StringContent(JsonSerializer.Serialize(new CompanyNoRecord<int>(firmaNo)), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, StringTable.GetString389(), cancellationToken, request);
        return await ReadApiResponseAsync<object>(response, cancellationToken);
    }

    public async Task<ApiResponse<object>> SecureSonSozlesmeSurecleriGuncelleAsync(CancellationToken cancellationToken = default)
    {
        // This is a GET with null content, so no body or content type is sent and only the route
        // selects the action.
        var response = await SendAsync(HttpMethod.Get, StringTable.GetString390(), cancellationToken, null);
        return await ReadApiResponseAsync<object>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> VersiyonaKullaniciEkleVeSurecleriGuncelleAsync(int id, int versiyonId, CancellationToken cancellationToken = default)
    {
        // The body is a fixed table string rather than a serialized object, because both ids
        // travel in the route.
        var request = new StringContent(StringTable.GetString302(), Encoding.UTF8, StringTable.GetString22());
        // With id 5 and versiyonId 2, the route is the first segment, then "5", then the middle
        // segment, then "2", then the suffix.
        var response = await SendAsync(HttpMethod.Post, $"{StringTable.GetString121()}{id}{StringTable.GetString280()}{versiyonId}{StringTable.GetString391()}", cancellationToken, request);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> SozlesmeVersiyonYayinlaAsync(int id, SozlesmeVersiyonYayinlaRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, $"{StringTable.GetString121()}{id}{StringTable.GetString392()}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> ClientApiDestekTalebiYanitlaAsync(int id, DestekTalepYanitlaRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.GetString22());
        // The ticket id goes in the route while the answer itself is in the JSON body.
        var response = await SendAsync(HttpMethod.Post, $"{StringTable.GetString99()}{id}{StringTable.GetString394()}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<int>> ClientApiDestekTalepYanitlaAsync(ClientDestekTalepYanitlaRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.GetString22());
        // Only this method uses SendClientApiAsync and a fixed route with no id, and the response
        // is read as an int rather than a bool.
        var response = await SendClientApiAsync(HttpMethod.Post, StringTable.GetString393(), cancellationToken, content);
        return await ReadApiResponseAsync<int>(response, cancellationToken);
    }
}
