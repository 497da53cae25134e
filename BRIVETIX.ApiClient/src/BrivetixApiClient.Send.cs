/*
 * Posts JSON request bodies to client routes and turns each reply into a typed ApiResponse. Each
 * public method serializes its request with the shared JsonOptions as UTF-8 JSON and sends it
 * through one of two private helpers. It then passes the resulting HttpResponseMessage to
 * ReadContentAsync for the typed result. SendAsync adds a Bearer Authorization header when
 * _bearerToken is non-empty, while SendRawRequestAsync sets no Authorization header on the message
 * itself.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using ApiRoutes = BRIVETIX.Shared.Models.ApiRoutes;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<int>> SaveMagazaUrunAsync(SaveMagazaUrunRequest request, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default SaveMagazaUrunRequest, so the body is always a
        // serialized object rather than the JSON literal null.
        var content = new StringContent(
            System.Text.Json.JsonSerializer.Serialize(request ?? new SaveMagazaUrunRequest(), JsonOptions),
            Encoding.UTF8,
            ApiRoutes.Client.MediaTypeJson);
        var response = await SendAsync(HttpMethod.Post, ApiRoutes.Client.MagazaUrunKaydet, content, cancellationToken);
        return await ReadContentAsync<int>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacAraResponse>> ClientIlacAraAsync(ClientIlacAraRequest request, CancellationToken cancellationToken = default)
    {
        // The request is serialized without a null guard, so a null request becomes the JSON text
        // null.
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, ApiRoutes.Client.MediaTypeJson);
        // Sent through SendRawRequestAsync, so no Bearer header is attached even when a token is
        // set.
        var response = await SendRawRequestAsync(HttpMethod.Post, ApiRoutes.Client.FirsatIlacAra, content, cancellationToken);
        return await ReadContentAsync<ClientIlacAraResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateFirsatFirmaAtamaAsync(int id, FirsatFirmaAtamaRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new FirsatFirmaAtamaRequest(), JsonOptions), Encoding.UTF8, ApiRoutes.Client.MediaTypeJson);
        // The id is placed into the FirsatFirmaAtama route with string.Format, so the template's
        // placeholder decides where it appears in the URL.
        var response = await SendAsync(HttpMethod.Post, string.Format(ApiRoutes.Client.FirsatFirmaAtama, id), content, cancellationToken);
        return await ReadContentAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientMagazaFavoriToggleResponse>> ToggleClientMagazaFavoriAsync(ClientMagazaFavoriToggleRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(System.Text.Json.JsonSerializer.Serialize(request ?? new ClientMagazaFavoriToggleRequest(), JsonOptions), Encoding.UTF8, ApiRoutes.Client.MediaTypeJson);
        var response = await SendRawRequestAsync(HttpMethod.Post, ApiRoutes.Client.MagazaFavoriToggle, content, cancellationToken);
        return await ReadContentAsync<ClientMagazaFavoriToggleResponse>(response, cancellationToken);
    }

    private async Task<HttpResponseMessage> SendAsync(HttpMethod method, string requestUri, HttpContent? content, CancellationToken cancellationToken)
    {
        // The message is disposed when the method returns, and disposing it also disposes the
        // content passed in, so that content can't be sent again. The response is returned to the
        // caller undisposed.
        using var request = new HttpRequestMessage(method, requestUri);
        if (content is not null)
            request.Content = content;
        // A null or empty token skips the header entirely instead of sending a Bearer scheme with
        // no value.
        if (!string.IsNullOrEmpty(_bearerToken))
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _bearerToken);
        return await _httpClient.SendAsync(request, cancellationToken);
    }

    private async Task<HttpResponseMessage> SendRawRequestAsync(HttpMethod method, string requestUri, HttpContent? content, CancellationToken cancellationToken)
    {
        using var request = new HttpRequestMessage(method, requestUri);
        // Content is assigned even when null, which leaves the message without a body.
        request.Content = content;
        return await _httpClient.SendAsync(request, cancellationToken);
    }

    public async Task<ApiResponse<SyncAyarDefaultsResponse>> SyncAyarDefaultsAsync(ClientAyarRequest request, CancellationToken cancellationToken = default)
    {
        // Like ClientIlacAraAsync, this serializes the request without a null guard and sends it
        // without a Bearer header.
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, ApiRoutes.Client.MediaTypeJson);
        var response = await SendRawRequestAsync(HttpMethod.Post, ApiRoutes.Client.SyncAyarDefaults, content, cancellationToken);
        return await ReadContentAsync<SyncAyarDefaultsResponse>(response, cancellationToken);
    }

    /// <summary>
    /// MNG ile müşteri kargo gönderisi oluşturur.
    /// </summary>
    public async Task<ApiResponse<MngKargoGonderiResponse>> MngKargoGonderiOlusturAsync(int siparisId, CancellationToken cancellationToken = default)
    {
        // No body is sent: the order is identified only by siparisId in the URL built by
        // MngKargoGonderiOlusturUrl, and SendAsync attaches the token.
        var response = await SendAsync(HttpMethod.Post, ApiRoutes.Client.MngKargoGonderiOlusturUrl(siparisId), null, cancellationToken);
        return await ReadContentAsync<MngKargoGonderiResponse>(response, cancellationToken);
    }
}
