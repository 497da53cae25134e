/*
 * Acts on api/siparislic-contents records by id; each call is one send followed by one
 * ReadResponseAsync read, which forwards to Deserialize. The seven state actions are bodyless
 * POSTs to a literal route with the id in the middle and a bool result. The remaining calls use a
 * formatted string-table route, a JSON body serialized with the shared web options, or a GET for
 * the havale detail.
 */
using System.Net.Http.Json;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Localization;

namespace BRIVETIX.ApiClient;

/// <summary>
/// BRIVETIX API Client implementation
/// </summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<bool>> SozlesmeOkunduAsync(int id, CancellationToken cancellationToken)
        => await ReadResponseAsync<bool>(await SendAsync(HttpMethod.Post, $"api/siparislic-contents/{id}/sozlesmeOkundu", cancellationToken, null), cancellationToken);

    public async Task<ApiResponse<bool>> SozlesmeIptalAsync(int id, CancellationToken cancellationToken)
        => await ReadResponseAsync<bool>(await SendAsync(HttpMethod.Post, $"api/siparislic-contents/{id}/sozlesmeIptal", cancellationToken, null), cancellationToken);

    public async Task<ApiResponse<bool>> SozlesmeOnaylaAsync(int id, CancellationToken cancellationToken)
        => await ReadResponseAsync<bool>(await SendAsync(HttpMethod.Post, $"api/siparislic-contents/{id}/sozlesmeOnayla", cancellationToken, null), cancellationToken);

    public async Task<ApiResponse<bool>> SozlesmeFeragetiOkuduAsync(int id, CancellationToken cancellationToken)
        => await ReadResponseAsync<bool>(await SendAsync(HttpMethod.Post, $"api/siparislic-contents/{id}/sozlesmeFeragetiOkudu", cancellationToken, null), cancellationToken);

    public async Task<ApiResponse<bool>> SozlesmeFeragetIptalAsync(int id, CancellationToken cancellationToken)
        => await ReadResponseAsync<bool>(await SendAsync(HttpMethod.Post, $"api/siparislic-contents/{id}/sozlesmeFeragetIptal", cancellationToken, null), cancellationToken);

    public async Task<ApiResponse<bool>> SozlesmeFeragetiOnaylaAsync(int id, CancellationToken cancellationToken)
        => await ReadResponseAsync<bool>(await SendAsync(HttpMethod.Post, $"api/siparislic-contents/{id}/sozlesmeFeragetiOnayla", cancellationToken, null), cancellationToken);

    public async Task<ApiResponse<bool>> HavaleSozlesmesiOkunduAsync(int id, CancellationToken cancellationToken)
        => await ReadResponseAsync<bool>(await SendAsync(HttpMethod.Post, $"api/siparislic-contents/{id}/havaleSozlesmesiOkundu", cancellationToken, null), cancellationToken);

    public async Task<ApiResponse<bool>> PostLisansSiparisAsync(int id, CancellationToken cancellationToken)
        => await ReadResponseAsync<bool>(await SendAsync(HttpMethod.Post, string.Format(StringTable.GetString316(), id), cancellationToken, null), cancellationToken);

    public async Task<ApiResponse<ClientSozlesmeOnaylaResponse>> ClientSozlesmeOnaylaAsync(ClientSozlesmeOnaylaRequest request, CancellationToken cancellationToken)
    {
        // Unlike the bodyless actions, this one posts the request DTO serialized with the shared
        // web options and is sent through the SendRequestAsync alias.
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.GetString22());
        return await ReadResponseAsync<ClientSozlesmeOnaylaResponse>(await SendRequestAsync(HttpMethod.Post, StringTable.GetString317(), cancellationToken, content), cancellationToken);
    }

    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> LisansHavaleSiparisDetailAsync(int id, CancellationToken cancellationToken)
        => await ReadResponseAsync<LisansHavaleSiparisDetailResponse>(await SendAsync(HttpMethod.Get, $"api/siparislic-contents/{id}/lisans-havalesi/detay", cancellationToken, null), cancellationToken);
}
