/*
 * Sends create and save calls to the API, one method per resource, each as a POST. The endpoint
 * path and the body's content type come from the StringTable lookups. Any request object is
 * serialized to JSON, and a null request is sent as a newly constructed default instance rather
 * than failing. Every call goes through the class's shared SendAsync and then ParseResponseAsync,
 * which turns the HTTP reply into a typed ApiResponse. The cancellation token is passed to both
 * steps.
 */
using System.Text;
using System.Text.Json;
using Localization;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<IlacDetailResponse>> CreateIlacAsync(CreateIlacRequest request, CancellationToken cancellationToken = default)
    {
        // If the request is null, it is replaced with new CreateIlacRequest() before serializing,
        // so the server gets a default-valued JSON object, not the literal null. No JsonOptions
        // argument is passed, so the serializer's default settings apply here.
        var httpRes = await SendAsync(HttpMethod.Post, StringTable.GetString87(), cancellationToken, new StringContent(JsonSerializer.Serialize(request ?? new CreateIlacRequest()), Encoding.UTF8, StringTable.GetString22()));
        return await ParseResponseAsync<IlacDetailResponse>(httpRes, cancellationToken);
    }
    public async Task<ApiResponse<IlacFirmaTavsiyeDetailResponse>> CreateIlacFirmaTavsiyeAsync(CreateIlacFirmaTavsiyeRequest request, CancellationToken cancellationToken = default)
    {
        var httpRes = await SendAsync(HttpMethod.Post, StringTable.GetString88(), cancellationToken, new StringContent(JsonSerializer.Serialize(request ?? new CreateIlacFirmaTavsiyeRequest()), Encoding.UTF8, StringTable.GetString22()));
        return await ParseResponseAsync<IlacFirmaTavsiyeDetailResponse>(httpRes, cancellationToken);
    }
    public async Task<ApiResponse<FirsatSlaytDetailResponse>> CreateFirsatSlaytAsync(SaveFirsatSlaytRequest request, CancellationToken cancellationToken = default)
    {
        // This is the only call in this group that passes JsonOptions to the serializer. Property
        // naming and other settings for the slide body can therefore differ from the other
        // requests, which use the defaults.
        var httpRes = await SendAsync(HttpMethod.Post, StringTable.GetString86(), cancellationToken, new StringContent(JsonSerializer.Serialize(request ?? new SaveFirsatSlaytRequest(), JsonOptions), Encoding.UTF8, StringTable.GetString22()));
        return await ParseResponseAsync<FirsatSlaytDetailResponse>(httpRes, cancellationToken);
    }
    public async Task<ApiResponse<IstemciDetailResponse>> CreateIstemciAsync(CreateIstemciRequest request, CancellationToken cancellationToken = default)
    {
        var httpRes = await SendAsync(HttpMethod.Post, StringTable.GetString89(), cancellationToken, new StringContent(JsonSerializer.Serialize(request ?? new CreateIstemciRequest()), Encoding.UTF8, StringTable.GetString22()));
        return await ParseResponseAsync<IstemciDetailResponse>(httpRes, cancellationToken);
    }
    public async Task<ApiResponse<MngKargoGonderiResponse>> CreateMngKargoShipmentAsync(int siparisId, CancellationToken cancellationToken = default)
    {
        // The order id is placed into the path template with string.Format. For example, 42
        // becomes the text 42 at the template's placeholder. No body is sent, so the content
        // argument is null.
        var httpRes = await SendAsync(HttpMethod.Post, string.Format(StringTable.GetString91(), siparisId), cancellationToken, null);
        return await ParseResponseAsync<MngKargoGonderiResponse>(httpRes, cancellationToken);
    }
    public async Task<ApiResponse<LisansYenilemePaketDetailResponse>> SaveLisansYenilemePaketAsync(SaveLisansYenilemePaketRequest request, CancellationToken cancellationToken = default)
    {
        // A save uses the same POST-and-parse pattern as the create calls, with its own endpoint
        // path.
        var httpRes = await SendAsync(HttpMethod.Post, StringTable.GetString90(), cancellationToken, new StringContent(JsonSerializer.Serialize(request ?? new SaveLisansYenilemePaketRequest()), Encoding.UTF8, StringTable.GetString22()));
        return await ParseResponseAsync<LisansYenilemePaketDetailResponse>(httpRes, cancellationToken);
    }
    public async Task<ApiResponse<ReklamlarDetailResponse>> CreateReklamlarAsync(CreateReklamlarRequest request, CancellationToken cancellationToken = default)
    {
        var httpRes = await SendAsync(HttpMethod.Post, StringTable.GetString92(), cancellationToken, new StringContent(JsonSerializer.Serialize(request ?? new CreateReklamlarRequest()), Encoding.UTF8, StringTable.GetString22()));
        return await ParseResponseAsync<ReklamlarDetailResponse>(httpRes, cancellationToken);
    }
}
