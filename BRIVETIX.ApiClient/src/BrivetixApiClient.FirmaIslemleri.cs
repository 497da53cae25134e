/*
 * Wraps several B2B endpoints: two file downloads (a hand-sale order sheet as a stream and a
 * client contract PDF as bytes) and several JSON POST or PUT calls. Each method builds its URL and
 * body, sends it through SendAsync or SendClientAsync, and, except the sheet download, decodes the
 * reply with ReadApiResponseAsync. Most bodies use the shared JsonOptions, but the two hand-sale
 * calls serialize anonymous objects with default options.
 */
using System.IO;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Constants;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Any non-success status yields three nulls, so callers cannot tell why it failed. On success
    /// the returned stream comes from the response content and the caller must dispose it.
    /// </summary>
    public async Task<(Stream? OrderListesiXls, string? ContentType, string? FileName)> FirmaManuelEldenSatisOrderIslemleriIndirAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, $"{BrivetixApiEndpoints.B2BFirmaManuelEldenSatisOrderIslemleri}/{id}/indir", cancellationToken);
        if (!response.IsSuccessStatusCode)
            return (null, null, null);

        // Falls back to a generic binary type when the server sends no Content-Type.
        var contentType = response.Content.Headers.ContentType?.MediaType ?? "application/octet-stream";
        // Tries FileName first, then FileNameStar, then a default with no extension. For example,
        // id 7 with no Content-Disposition gives "manuel_elden_satis_order_7".
        var fileName = response.Content.Headers.ContentDisposition?.FileName?.Trim('"')
                    ?? response.Content.Headers.ContentDisposition?.FileNameStar?.Trim('"')
                    ?? $"manuel_elden_satis_order_{id}";
        var stream = await response.Content.ReadAsStreamAsync(cancellationToken);
        return (stream, contentType, fileName);
    }
    public async Task<ApiResponse<ClientSozlesmePdfFileResponse>> ClientSozlesmePdfIndirAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendAsync(HttpMethod.Get, string.Format(BrivetixApiEndpoints.B2BClientSozlesmePdfIndir, id), cancellationToken);
        var contentType = response.Content.Headers.ContentType?.MediaType;

        // Only a success that really carries a PDF is read as raw bytes. A success with another
        // content type, or any failure, goes to ReadApiResponseAsync at the end instead.
        if (response.IsSuccessStatusCode && string.Equals(contentType, BrivetixApiMimeTypes.ApplicationPdf, StringComparison.OrdinalIgnoreCase))
        {
            var content = await response.Content.ReadAsByteArrayAsync(cancellationToken);
            // Unlike the order download, FileNameStar is not consulted here. For example, id 7
            // with no file name gives "client_sozlesme_7.pdf".
            var fileName = response.Content.Headers.ContentDisposition?.FileName?.Trim('"') ?? $"client_sozlesme_{id}.pdf";
            return new ApiResponse<ClientSozlesmePdfFileResponse>
            {
                Success = true,
                Data = new ClientSozlesmePdfFileResponse
                {
                    Content = content,
                    FileName = fileName
                }
            };
        }

        return await ReadApiResponseAsync<ClientSozlesmePdfFileResponse>(response, cancellationToken);
    }
    public async Task<ApiResponse<bool>> FirmaGuncellemeAtamaAsync(FirmaGuncellemeAtamaRequest request, CancellationToken cancellationToken = default)
    {
        var json = JsonSerializer.Serialize(request, JsonOptions);
        var content = new StringContent(json, Encoding.UTF8, BrivetixApiMimeTypes.ApplicationJson);
        var response = await SendAsync(HttpMethod.Post, BrivetixApiEndpoints.B2BFirmaGuncellemeAtama, cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<FirmaManuelEldenSatisIslemResponse>> FirmaManuelEldenSatisOrderIslemleriXlsYukleAsync(int firmaNo, IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken = default)
    {
        // A null list becomes an empty array, so the body always contains an array. The JSON
        // property names are the C# names exactly as written.
        var request = new
        {
            firmaNo,
            eldenSatisNoListesi = eldenSatisNoListesi ?? Array.Empty<int>()
        };
        // JsonOptions is not passed here, so the property casing stays exactly as written in the
        // anonymous object.
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, BrivetixApiMimeTypes.ApplicationJson);
        var response = await SendAsync(HttpMethod.Post, BrivetixApiEndpoints.B2BFirmaManuelEldenSatisOrderIslemleriXlsYukle, cancellationToken, content);
        return await ReadApiResponseAsync<FirmaManuelEldenSatisIslemResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<FirmaManuelEldenSatisIslemResponse>> FirmaManuelEldenSatisOrderIslemleriOlusturAsync(int firmaNo, IReadOnlyList<int> eldenSatisNoListesi, CancellationToken cancellationToken = default)
    {
        // Builds the same body shape as the upload call above, including the empty-array fallback,
        // but posts it to a different endpoint.
        var request = new
        {
            firmaNo,
            eldenSatisNoListesi = eldenSatisNoListesi ?? Array.Empty<int>()
        };
        var json = JsonSerializer.Serialize(request);
        var content = new StringContent(json, Encoding.UTF8, BrivetixApiMimeTypes.ApplicationJson);
        var response = await SendAsync(HttpMethod.Post, BrivetixApiEndpoints.B2BFirmaManuelEldenSatisOrderIslemleriOlustur, cancellationToken, content);
        return await ReadApiResponseAsync<FirmaManuelEldenSatisIslemResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> DestekTalepDurumGuncelleAsync(int id, DestekTalepDurumRequest request, CancellationToken cancellationToken = default)
    {
        var json = JsonSerializer.Serialize(request, JsonOptions);
        var content = new StringContent(json, Encoding.UTF8, BrivetixApiMimeTypes.ApplicationJson);
        // The id goes into the URL path with "/durum" appended, and the request is sent as PUT
        // rather than POST.
        var response = await SendAsync(HttpMethod.Put, $"{BrivetixApiEndpoints.B2BDestekTalepDurumGuncelle}/{id}/durum", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> ClientDestekTalepDurumGuncelleAsync(ClientDestekTalepDurumRequest request, CancellationToken cancellationToken = default)
    {
        var json = JsonSerializer.Serialize(request, JsonOptions);
        var content = new StringContent(json, Encoding.UTF8, BrivetixApiMimeTypes.ApplicationJson);
        // Goes through SendClientAsync rather than SendAsync, and no id is placed in the URL, so
        // any identifier must travel in the request body.
        var response = await SendClientAsync(HttpMethod.Post, BrivetixApiEndpoints.B2BClientDestekTalepDurumGuncelle, cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }
}
