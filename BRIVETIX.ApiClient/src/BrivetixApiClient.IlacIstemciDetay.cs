/*
 * Private helpers of the API client, each making one HTTP call and returning a typed ApiResponse.
 * Every method builds its request path from string-table entries and passes it to SendAsync. The
 * POST helpers first serialize a request object to UTF-8 JSON as the body, while the GET helpers
 * put an int into the path and send no body. Each helper then hands the raw response to
 * ParseResponseAsync, which deserializes it into the requested result type.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Claims;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    private async Task<BRIVETIX.Shared.Models.ApiResponse<IlacFirmaTavsiyeDetailResponse>> GetIlacFirmaTavsiyeDetailInternalAsync(int id, CancellationToken cancellationToken)
    {
        // The id is appended right after the string-table prefix, so the prefix must end where the
        // id belongs; for id 42 the path is the prefix followed by 42.
        var response = await SendAsync(HttpMethod.Get, $"{Localization.StringTable.GetString109()}{id}", cancellationToken, content: null);
        return await ParseResponseAsync<IlacFirmaTavsiyeDetailResponse>(response, cancellationToken);
    }
    private async Task<BRIVETIX.Shared.Models.ApiResponse<IlacFirmaTavsiyeListeResponse>> GetIlacFirmaTavsiyeListesiInternalAsync(IlacFirmaTavsiyeListeRequest? request, CancellationToken cancellationToken)
    {
        // A null request is replaced with a default-constructed one, so the server gets the
        // request type's default property values rather than a JSON null. This call uses the
        // serializer's default settings, not JsonOptions.
        var json = JsonSerializer.Serialize(request ?? new IlacFirmaTavsiyeListeRequest());
        // The body is encoded as UTF-8, and its media type comes from the same string-table entry
        // that every POST helper here uses.
        var content = new StringContent(json, Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString237(), cancellationToken, content);
        return await ParseResponseAsync<IlacFirmaTavsiyeListeResponse>(response, cancellationToken);
    }
    private async Task<BRIVETIX.Shared.Models.ApiResponse<IReadOnlyList<int>>> GetIlacFirmaTavsiyeSecimIdsInternalAsync(IlacFirmaTavsiyeSecimIdsRequest? request, CancellationToken cancellationToken)
    {
        var json = JsonSerializer.Serialize(request ?? new IlacFirmaTavsiyeSecimIdsRequest());
        var content = new StringContent(json, Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString238(), cancellationToken, content);
        // Here the response body is parsed straight into a read-only list of ints rather than into
        // a dedicated response type.
        return await ParseResponseAsync<IReadOnlyList<int>>(response, cancellationToken);
    }
    private async Task<BRIVETIX.Shared.Models.ApiResponse<IlacListeResponse>> GetIlacListesiInternalAsync(IlacListeRequest? request, CancellationToken cancellationToken)
    {
        var json = JsonSerializer.Serialize(request ?? new IlacListeRequest());
        var content = new StringContent(json, Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString239(), cancellationToken, content);
        return await ParseResponseAsync<IlacListeResponse>(response, cancellationToken);
    }
    private async Task<BRIVETIX.Shared.Models.ApiResponse<AyarListeResponse>> GetAyarlarByIstemciNoInternalAsync(int istemciNo, CancellationToken cancellationToken)
    {
        // The client number sits between a string-table prefix and suffix. The prefix is shared
        // with the detail call below, so the suffix is what sends this request to a different
        // endpoint.
        var response = await SendAsync(HttpMethod.Get, $"{Localization.StringTable.GetString111()}{istemciNo}{Localization.StringTable.GetString208()}", cancellationToken, content: null);
        return await ParseResponseAsync<AyarListeResponse>(response, cancellationToken);
    }
    private async Task<BRIVETIX.Shared.Models.ApiResponse<IstemciDetailResponse>> GetIstemciDetailInternalAsync(int id, CancellationToken cancellationToken)
    {
        var response = await SendAsync(HttpMethod.Get, $"{Localization.StringTable.GetString111()}{id}", cancellationToken, content: null);
        return await ParseResponseAsync<IstemciDetailResponse>(response, cancellationToken);
    }
    private async Task<BRIVETIX.Shared.Models.ApiResponse<IstemciCokmeRaporDetayResponse>> GetCokmeRaporDetayInternalAsync(int no, CancellationToken cancellationToken)
    {
        // The number goes wherever the string-table template puts its format placeholder, instead
        // of being appended to the end of a prefix.
        var path = string.Format(Localization.StringTable.GetString112(), no);
        var response = await SendAsync(HttpMethod.Get, path, cancellationToken, content: null);
        return await ParseResponseAsync<IstemciCokmeRaporDetayResponse>(response, cancellationToken);
    }
    private async Task<BRIVETIX.Shared.Models.ApiResponse<IstemciCokmeRaporListeResponse>> GetCokmeRaporListeInternalAsync(IstemciCokmeRaporListeRequest request, CancellationToken cancellationToken)
    {
        // Unlike the other POST helpers, this request is serialized with the shared JsonOptions
        // and is not replaced by a default object when null.
        var json = JsonSerializer.Serialize(request, JsonOptions);
        var content = new StringContent(json, Encoding.UTF8, Localization.StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Post, Localization.StringTable.GetString240(), cancellationToken, content);
        return await ParseResponseAsync<IstemciCokmeRaporListeResponse>(response, cancellationToken);
    }
}
