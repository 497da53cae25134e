/*
 * Issues the ClientVademecumOneri, ClientUygulamaHakkinda, DestekTalep, Duyurular, Permissions,
 * DashboardOzet and EgitimVideoAnalizFirma calls of the API. Each method sends through the shared
 * SendAsync and hands the HttpResponseMessage to ReadAsync for the typed ApiResponse. POST methods
 * serialize their request into a UTF-8 body marked with the ContentTypeJson value. GET methods
 * carry ids in routes built by ApiRoutes helpers, and EgitimVideoAnalizFirmaAsync builds a query
 * string from whichever filters are given.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Options;


namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<ClientVademecumOneriResponse>> ClientVademecumOneriGonderAsync(
        ClientVademecumOneriRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            BRIVETIX.Shared.ApiRoutes.ContentTypeJson);

        var httpResponse = await SendAsync(
            HttpMethod.Post,
            ApiRoutes.ClientVademecumOneri,
            cancellationToken,
            content);

        return await ReadAsync<ClientVademecumOneriResponse>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<ClientUygulamaHakkindaResponse>> ClientUygulamaHakkindaAsync(
        ClientUygulamaHakkindaRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            BRIVETIX.Shared.ApiRoutes.ContentTypeJson);

        var httpResponse = await SendAsync(
            HttpMethod.Post,
            ApiRoutes.ClientUygulamaHakkinda,
            cancellationToken,
            content);

        return await ReadAsync<ClientUygulamaHakkindaResponse>(httpResponse, cancellationToken);
    }
    public async Task<ApiResponse<DestekTalepListeResponse>> DestekTalepListeAsync(
    DestekTalepListeRequest request,
    CancellationToken cancellationToken = default)
    {
        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            BRIVETIX.Shared.ApiRoutes.ContentTypeJson);

        var httpResponse = await SendAsync(
            HttpMethod.Post,
            ApiRoutes.DestekTalepListe,
            cancellationToken,
            content);

        return await ReadAsync<DestekTalepListeResponse>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<DestekTalepDetailResponse>> DestekTalepDetailAsync(
    int id,
    CancellationToken cancellationToken = default)
    {
        // The id is placed by ApiRoutes.DestekTalepDetail, so the route's format is kept with the
        // other routes rather than built in this method.
        var httpResponse = await SendAsync(
            HttpMethod.Get,
            ApiRoutes.DestekTalepDetail(id),
            cancellationToken);

        return await ReadAsync<DestekTalepDetailResponse>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<BRIVETIX.Shared.Models.Responses.DuyurularListeResponse>> DuyurularListeAsync(
    BRIVETIX.Shared.Models.Requests.DuyurularListeRequest request,
    CancellationToken cancellationToken = default)
    {
        // This body is serialized without JsonOptions, and a null request becomes an empty
        // DuyurularListeRequest even though the parameter is not declared nullable; the other POST
        // bodies in this file pass JsonOptions and serialize the request as given.
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new BRIVETIX.Shared.Models.Requests.DuyurularListeRequest()),
            Encoding.UTF8,
            BRIVETIX.Shared.ApiRoutes.ContentTypeJson);

        var httpResponse = await SendAsync(
            HttpMethod.Post,
            ApiRoutes.DuyurularListe,
            cancellationToken,
            content);

        return await ReadAsync<BRIVETIX.Shared.Models.Responses.DuyurularListeResponse>(httpResponse, cancellationToken);
    }
    public async Task<ApiResponse<BRIVETIX.Shared.Models.Responses.DuyurularDetailResponse>> DuyurularDetailAsync(
    int id,
    CancellationToken cancellationToken = default)
    {
        var httpResponse = await SendAsync(
            HttpMethod.Get,
            ApiRoutes.DuyurularDetail(id),
            cancellationToken);

        return await ReadAsync<BRIVETIX.Shared.Models.Responses.DuyurularDetailResponse>(httpResponse, cancellationToken);
    }
    public async Task<ApiResponse<PermissionsResponse>> PermissionsAsync(
        CancellationToken cancellationToken = default)
    {
        var httpResponse = await SendAsync(
            HttpMethod.Get,
            ApiRoutes.Permissions,
            cancellationToken);

        return await ReadAsync<PermissionsResponse>(httpResponse, cancellationToken);
    }
    public async Task<ApiResponse<DashboardOzetResponse>> DashboardOzetAsync(
    CancellationToken cancellationToken = default)
    {
        var httpResponse = await SendAsync(
            HttpMethod.Get,
            ApiRoutes.DashboardOzet,
            cancellationToken);

        return await ReadAsync<DashboardOzetResponse>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<List<EgitimVideoAnalizFirmaItem>>> EgitimVideoAnalizFirmaAsync(
    int? firmaNo = null,
    int? egitimVideoNo = null,
    DateTime? baslangic = null,
    DateTime? bitis = null,
    CancellationToken cancellationToken = default)
    {
        // Each filter is added only when it has a value, so an omitted filter is simply absent
        // from the query; for example, firmaNo 5 with the rest null gives the route followed by
        // ?firmaNo=5.
        var qs = new List<string>();

        if (firmaNo.HasValue) qs.Add("firmaNo=" + firmaNo.Value);
        if (egitimVideoNo.HasValue) qs.Add("egitimVideoNo=" + egitimVideoNo.Value);

        // Dates are formatted as yyyy-MM-dd, so the time of day and DateTimeKind are dropped
        // before sending.
        if (baslangic.HasValue)
            qs.Add("baslangic=" + Uri.EscapeDataString(baslangic.Value.ToString("yyyy-MM-dd")));

        if (bitis.HasValue)
            qs.Add("bitis=" + Uri.EscapeDataString(bitis.Value.ToString("yyyy-MM-dd")));

        var path = BRIVETIX.Shared.ApiRoutes.EgitimVideoAnalizFirma;

        // With no filters the bare route is sent without a trailing question mark; firmaNo 5 and
        // egitimVideoNo 12 give ?firmaNo=5&egitimVideoNo=12.
        if (qs.Count > 0)
            path = path + "?" + string.Join("&", qs);

        var httpResponse = await SendAsync(
            HttpMethod.Get,
            path,
            cancellationToken);

        // The answer is read as a bare List of items rather than a wrapper response type, unlike
        // the other calls here.
        return await ReadAsync<List<EgitimVideoAnalizFirmaItem>>(httpResponse, cancellationToken);
    }
}
