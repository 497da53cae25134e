/*
 * Private calls in the Magaza area each turn one request into one ApiResponse envelope through
 * ExecuteWithResponseAsync, which sends the request and then deserializes the reply. The POST
 * variants serialize their request DTO with the shared web JSON options into a UTF-8 StringContent
 * whose media type comes from Routes.Json.Content. The GET variants carry no body; where they need
 * an id, they append it straight onto a route prefix. None of them keep any state beyond what the
 * shared client already holds.
 */
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    private async Task<ApiResponse<MagazaAbonelikListeResponse>?> MagazaAbonelikListAsync(MagazaAbonelikListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a newly constructed MagazaAbonelikListeRequest, so the
        // server always receives a JSON object holding the DTO's default values rather than a
        // literal null body.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new MagazaAbonelikListeRequest(), JsonOptions), Encoding.UTF8, Routes.Json.Content);
        return await ExecuteWithResponseAsync<MagazaAbonelikListeResponse>(HttpMethod.Post, Routes.Api.MagazaAbonelikListesi, cancellationToken, content);
    }

    private async Task<ApiResponse<MagazaKategoriListeResponse>?> MagazaKategoriListAsync(CancellationToken cancellationToken = default)
    {
        return await ExecuteWithResponseAsync<MagazaKategoriListeResponse>(HttpMethod.Get, Routes.Api.MagazaKategoriListesi, cancellationToken);
    }

    private async Task<ApiResponse<MagazaKategoriListItemResponse>?> MagazaKategoriListItemAsync(int id, CancellationToken cancellationToken = default)
    {
        // The id is concatenated with no separator, so any slash between prefix and id must
        // already end Routes.Api.MagazaKategoriListItem; for id 5 the route is that prefix
        // followed directly by 5.
        return await ExecuteWithResponseAsync<MagazaKategoriListItemResponse>(HttpMethod.Get, $"{Routes.Api.MagazaKategoriListItem}{id}", cancellationToken);
    }

    private async Task<ApiResponse<MagazaSiparisListeResponse>?> MagazaSiparisListAsync(MagazaSiparisListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        // Same null handling as the subscription list: a missing request becomes a default
        // MagazaSiparisListeRequest before serialization.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new MagazaSiparisListeRequest(), JsonOptions), Encoding.UTF8, Routes.Json.Content);
        return await ExecuteWithResponseAsync<MagazaSiparisListeResponse>(HttpMethod.Post, Routes.Api.MagazaSiparisListesi, cancellationToken, content);
    }

    private async Task<ApiResponse<MagazaFaturaListeResponse>?> MagazaFaturaListAsync(MagazaFaturaListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new MagazaFaturaListeRequest(), JsonOptions), Encoding.UTF8, Routes.Json.Content);
        return await ExecuteWithResponseAsync<MagazaFaturaListeResponse>(HttpMethod.Post, Routes.Api.MagazaFaturaListesi, cancellationToken, content);
    }

    private async Task<ApiResponse<LisansYenilemePaketListeResponse>?> LisansYenilemePaketListAsync(LisansYenilemePaketListeRequest? request = null, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new LisansYenilemePaketListeRequest(), JsonOptions), Encoding.UTF8, Routes.Json.Content);
        return await ExecuteWithResponseAsync<LisansYenilemePaketListeResponse>(HttpMethod.Post, Routes.Api.LisansYenilemePaketListesi, cancellationToken, content);
    }

    private async Task<ApiResponse<MagazaAyarResponse>?> MagazaAyarAsync(CancellationToken cancellationToken = default)
    {
        return await ExecuteWithResponseAsync<MagazaAyarResponse>(HttpMethod.Get, Routes.Api.MagazaAyar, cancellationToken);
    }

    private async Task<ApiResponse<MagazaDashboardResponse>?> MagazaDashboardAsync(CancellationToken cancellationToken = default)
    {
        return await ExecuteWithResponseAsync<MagazaDashboardResponse>(HttpMethod.Get, Routes.Api.MagazaDashboard, cancellationToken);
    }

    private async Task<ApiResponse<MagazaSlaytDetailResponse>?> MagazaSlaytDetailAsync(int id, CancellationToken cancellationToken = default)
    {
        // Same direct concatenation as the category item call: the slide id is appended to
        // Routes.Api.MagazaSlaytDetail exactly as it is.
        return await ExecuteWithResponseAsync<MagazaSlaytDetailResponse>(HttpMethod.Get, $"{Routes.Api.MagazaSlaytDetail}{id}", cancellationToken);
    }
}
