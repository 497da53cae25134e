/*
 * Wraps several server endpoints as typed async calls on the shared client. Each method serializes
 * its request, if it has one, into a UTF-8 string body and posts it through SendAsync or
 * SendClientAsync to a path from StringTable. It then passes the HTTP response to
 * ReadResponseAsync to get an ApiResponse of the declared type. The same cancellation token is
 * used for both the send and the read.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.Shared.Models;
using Localization;

namespace BRIVETIX.ApiClient;

/// <summary>
/// Merkezi API istemcisi.
/// </summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Eğitim videolarının sırasını günceller.
    /// </summary>
    public async Task<ApiResponse<bool>> ReorderEgitimVideolariAsync(ReorderEgitimVideolariRequest? request, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by an empty instance, so the body is always a serialized
        // object rather than the literal null.
        var json = JsonSerializer.Serialize(request ?? new ReorderEgitimVideolariRequest(), BrivetixApiClient.JsonOptions);
        // The content type comes from StringTable.GetString22, which every method in this file
        // that sends a body uses.
        var content = new StringContent(json, Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, StringTable.GetString339(), cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    /// <summary>
    /// Fırsatların sırasını günceller.
    /// </summary>
    public async Task<ApiResponse<bool>> ReorderFirsatlarAsync(ReorderFirsatlarRequest? request, CancellationToken cancellationToken = default)
    {
        // This uses the same null fallback as the training-video reorder; only the request type
        // and the endpoint path differ.
        var json = JsonSerializer.Serialize(request ?? new ReorderFirsatlarRequest(), BrivetixApiClient.JsonOptions);
        var content = new StringContent(json, Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, StringTable.GetString340(), cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    /// <summary>
    /// Elden satış kaydeder.
    /// </summary>
    public async Task<ApiResponse<ClientEldenSatisKaydetResponse>> ClientEldenSatisKaydetAsync(ClientEldenSatisKaydetRequest request, CancellationToken cancellationToken = default)
    {
        // There is no null fallback here: the parameter is non-nullable and is serialized exactly
        // as passed.
        var json = JsonSerializer.Serialize(request, BrivetixApiClient.JsonOptions);
        var content = new StringContent(json, Encoding.UTF8, StringTable.GetString22());
        // This call uses SendClientAsync instead of SendAsync, as the basket-item removal below
        // does, so these two calls take a different send path from the rest.
        var response = await SendClientAsync(HttpMethod.Post, StringTable.GetString341(), cancellationToken, content);
        return await ReadResponseAsync<ClientEldenSatisKaydetResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Mağaza sepetinden kalem siler.
    /// </summary>
    public async Task<ApiResponse<ClientMagazaSepetResponse>> ClientMagazaSepetKalemSilAsync(ClientMagazaSepetKalemSilRequest? request, CancellationToken cancellationToken = default)
    {
        // JsonOptions is written without qualification here, but it is the same static member as
        // BrivetixApiClient.JsonOptions.
        var json = JsonSerializer.Serialize(request ?? new ClientMagazaSepetKalemSilRequest(), JsonOptions);
        var content = new StringContent(json, Encoding.UTF8, StringTable.GetString22());
        var response = await SendClientAsync(HttpMethod.Post, StringTable.GetString338(), cancellationToken, content);
        return await ReadResponseAsync<ClientMagazaSepetResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Redis bağlantısını test eder.
    /// </summary>
    public async Task<ApiResponse<RedisBaglantiTestResponse>> TestRedisBaglantisiAsync(CancellationToken cancellationToken = default)
    {
        // No content argument is passed, so this POST carries no body.
        var response = await SendAsync(HttpMethod.Post, StringTable.GetString337(), cancellationToken);
        return await ReadResponseAsync<RedisBaglantiTestResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Redis cache'inden pattern ile anahtarları siler.
    /// </summary>
    public async Task<ApiResponse<RedisPatternSilResponse>> RedisPatternSilAsync(RedisPatternSilRequest request, CancellationToken cancellationToken = default)
    {
        // The request is serialized with the serializer's default options, not the shared
        // JsonOptions that the other methods pass.
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, StringTable.GetString334(), cancellationToken, content);
        return await ReadResponseAsync<RedisPatternSilResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Sends a bodiless POST to the path from GetString335 and reads the result as
    /// RedisPatternSilResponse, the same type that pattern deletion returns.
    /// </summary>
    public async Task<ApiResponse<RedisPatternSilResponse>> RedisCacheTemizleAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Post, StringTable.GetString335(), cancellationToken);
        return await ReadResponseAsync<RedisPatternSilResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Has the same shape as RedisCacheTemizleAsync, but it targets the path from GetString336.
    /// </summary>
    public async Task<ApiResponse<RedisPatternSilResponse>> RedisCacheYenileAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Post, StringTable.GetString336(), cancellationToken);
        return await ReadResponseAsync<RedisPatternSilResponse>(response, cancellationToken);
    }
}
