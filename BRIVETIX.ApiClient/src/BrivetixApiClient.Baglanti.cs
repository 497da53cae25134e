/*
 * Turns the client's connection, health, report, Redis and bank-transfer order calls into
 * ApiResponse results. Most methods serialize an optional request to a UTF-8 JSON body, send it
 * with SendAsync (the report pull uses SendCoreAsync), then pass the HttpResponseMessage to
 * Deserialize. Deserialize reads the whole body and checks its shape before parsing. An empty
 * body, a non-JSON body, a parse failure or an HTTP error status each become a failed ApiResponse
 * with a readable message rather than an exception. TestConnectionAsync sits apart: it does a bare
 * GET and reports only whether any response arrived.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

/// <summary>API sunucuları ile iletişim</summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<bool> TestConnectionAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            // The linked source still follows the caller's token, so caller cancellation and the
            // 5-second limit both end the request.
            using var timeoutCts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            timeoutCts.CancelAfter(TimeSpan.FromSeconds(5)); // Max 5s
            using var request = new HttpRequestMessage(HttpMethod.Get, "api/health");
            // Only headers are awaited and the status code is never read, so a 404 or 500 still
            // counts as connected.
            using var response = await _httpClient.SendAsync(request, HttpCompletionOption.ResponseHeadersRead, timeoutCts.Token);
            return true;
        }
        catch (OperationCanceledException) when (!cancellationToken.IsCancellationRequested)
        {
            return false; // Timeout — bağlantı testi başarısız
        }
        catch (HttpRequestException)
        {
            return false;
        }
        catch (TaskCanceledException) when (!cancellationToken.IsCancellationRequested)
        {
            return false;
        }
    }

    public async Task<ApiResponse<object>> HealthCheckAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Post, "api/health", cancellationToken, null);
        return await Deserialize<object>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientRaporOzetPullResponse>> RaporOzetPullAsync(ClientRaporOzetPullRequest request, CancellationToken cancellationToken = default)
    {
        // Unlike the Redis and reject bodies below, this body is serialized with the shared
        // JsonOptions.
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, "application/json");
        var response = await SendCoreAsync(HttpMethod.Post, "api/rapor/ozet-pull", cancellationToken, content);
        return await Deserialize<ClientRaporOzetPullResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisBaglantiTestResponse>> RedisBaglantiTestiAsync(CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Post, "api/settings/redis-baglanti-testi", cancellationToken, null);
        return await Deserialize<RedisBaglantiTestResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<RedisDurumResponse>> RedisCacheDurumAsync(RedisCacheDurumRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        var response = await SendAsync(HttpMethod.Post, "api/settings/redis-cache-durum", cancellationToken, content);
        return await Deserialize<RedisDurumResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> SipariyiOnaylaAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Post, $"api/lisans-havale/{id}/onayla", cancellationToken, null);
        return await Deserialize<LisansHavaleSiparisDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> SipariyiReddetAsync(
        int id,
        ReddetLisansHavaleSiparisRequest? request,
        CancellationToken cancellationToken = default)
    {
        // A null request still sends an empty JSON object, so the endpoint always receives a body.
        var body = request ?? new ReddetLisansHavaleSiparisRequest();
        var content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
        var response = await SendAsync(HttpMethod.Post, $"api/lisans-havale/{id}/reddet", cancellationToken, content);
        return await Deserialize<LisansHavaleSiparisDetailResponse>(response, cancellationToken);
    }

    /// <summary>
    /// Cevap gövdesi sözleşme dışıysa (boş, HTML, düz metin ya da
    /// tanınmayan gövde) Deserialize JSON olmayan cevabı işlemez; API'nin gerçekten
    /// nasıl bir cevap döndüğünü anlatan bir ApiResponse üretir. HTTP hata kodu
    /// işaret ediyorsa ve mesaj boşsa HTTP koduna dayalı bir hata mesajı yazılır.
    /// </summary>
    private static async Task<ApiResponse<T>> Deserialize<T>(HttpResponseMessage response, CancellationToken cancellationToken)
    {
        // Surrounding whitespace is trimmed, then a leading byte-order mark is removed, so the
        // first-character test below sees the real start of the JSON.
        var raw = (await response.Content.ReadAsStringAsync(cancellationToken)).Trim().TrimStart('\uFEFF');

        // For example, an empty 204 reply yields Success false with "API boş cevap döndürdü (HTTP
        // 204)".
        if (raw.Length == 0)
        {
            return new ApiResponse<T>
            {
                Success = false,
                Message = $"API boş cevap döndürdü (HTTP {(int)response.StatusCode})."
            };
        }

        // Only bodies starting with '[' or '{' are parsed; anything else is reported with its
        // first 160 characters via Snippet.
        if (raw[0] is not ('[' or '{'))
        {
            // HTML/XML/düz metin — "API sözleşmesi" ihlali; haşlanmış hata sayfası değil,
            // sözleşmeye aykırı gövdeyi önizleyen anlamlı bir hata.
            return new ApiResponse<T>
            {
                Success = false,
                Message = $"API sözleşmeye uygun JSON döndürmedi (HTTP {(int)response.StatusCode}). Cevap başlangıcı: {Snippet(raw, 160)}"
            };
        }

        try
        {
            var body = ParseBody<T>(raw);
            // An error status overrides the body, so Success becomes false even if the JSON says
            // true. A blank message is filled in as, for example, "API HTTP 500".
            if (!response.IsSuccessStatusCode)
            {
                body.Success = false;
                if (string.IsNullOrWhiteSpace(body.Message))
                    body.Message = $"API HTTP {(int)response.StatusCode}";
            }

            return body;
        }
        catch (JsonException ex)
        {
            return new ApiResponse<T>
            {
                Success = false,
                Message = $"API yanıtı çözümlenemedi (HTTP {(int)response.StatusCode}): {ex.Message} İlk karakterler: {Snippet(raw, 160)}"
            };
        }
    }
}
