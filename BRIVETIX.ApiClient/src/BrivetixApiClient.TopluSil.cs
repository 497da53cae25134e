/*
 * Delete and bulk-delete calls build their routes from string-table fragments plus an id; each is
 * sent once through SendAsync and read with HandleResponseAsync, which forwards to Deserialize.
 * Single deletes are DELETE requests with no body, and most read a bool result. The one bulk call
 * posts a request body and reads an int. Several admin interface members forward to these methods.
 */
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Localization;

namespace BRIVETIX.ApiClient;

/// <summary>
/// API Client implementation
/// </summary>
public partial class BrivetixApiClient : IBrivetixApiClient
{
    /// <summary>
    /// Deletes a krosuprDozForm
    /// </summary>
    public async Task<ApiResponse<bool>> DeleteKrosuprDozFormAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // The token is passed by name and no content is given, so the request has no body; the id
        // follows the GetString109() fragment with no separator added here.
        var httpResponse = await SendAsync(HttpMethod.Delete, $"{StringTable.GetString109()}{id}", cancellationToken: cancellationToken);
        return await HandleResponseAsync<bool>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// Bulk deletes IlacFirmaTavsiye records
    /// </summary>
    public async Task<ApiResponse<int>> TopluSilKrosuprDozFormTavsiyeByIlacFirmaAsync(
        IlacFirmaTavsiyeTopluSilRequest request,
        CancellationToken cancellationToken = default)
    {
        // A null request is replaced by an empty IlacFirmaTavsiyeTopluSilRequest and serialized
        // with default options, so property names keep their declared casing. The result is read
        // as an int, not a bool.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new IlacFirmaTavsiyeTopluSilRequest()), System.Text.Encoding.UTF8, StringTable.GetString22());
        var httpResponse = await SendAsync(HttpMethod.Post, StringTable.GetString110(), cancellationToken, content);
        return await HandleResponseAsync<int>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// Bulk deletes KrosuprDozForm by IlacFirma
    /// </summary>
    public async Task<ApiResponse<bool>> TopluSilKrosuprDozFormByIlacFirmaAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        var httpResponse = await SendAsync(HttpMethod.Delete, $"{StringTable.GetString111()}{id}", cancellationToken: cancellationToken);
        return await HandleResponseAsync<bool>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// Deletes a SiparisTipiTanim
    /// </summary>
    public async Task<ApiResponse<bool>> DeleteSiparisTipiTanimAsync(int Number, CancellationToken cancellationToken = default)
    {
        // The route is a format string, and Number fills its placeholder, so the id can sit
        // anywhere in the path rather than only at the end.
        var httpResponse = await SendAsync(HttpMethod.Delete, string.Format(StringTable.GetString112(), Number), cancellationToken: cancellationToken);
        return await HandleResponseAsync<bool>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// Deletes the document of a LisansHavaleSiparis by ID
    /// </summary>
    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> DeleteLisansSiparisBelgeAsync(
        int id, CancellationToken cancellationToken = default)
    {
        // The id sits between two string-table fragments, and the reply is read as the
        // LisansHavaleSiparis detail response instead of a bool.
        var httpResponse = await SendAsync(HttpMethod.Delete, $"{StringTable.GetString113()}{id}{StringTable.GetString114()}", cancellationToken: cancellationToken);
        return await HandleResponseAsync<LisansHavaleSiparisDetailResponse>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// RMA Sipariş Tanımını siler
    /// </summary>
    public async Task<ApiResponse<bool>> DeleteRmaSiparisTanimAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        // Same shape as the other single deletes: the GetString115() fragment, then the id, a
        // DELETE without a body, and a bool result.
        var httpResponse = await SendAsync(HttpMethod.Delete, $"{StringTable.GetString115()}{id}", cancellationToken: cancellationToken);
        return await HandleResponseAsync<bool>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// Toplu RMA Houfy siler
    /// </summary>
    public async Task<ApiResponse<bool>> TopluSilRmaHoufyAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        var httpResponse = await SendAsync(HttpMethod.Delete, $"{StringTable.GetString116()}{id}", cancellationToken: cancellationToken);
        return await HandleResponseAsync<bool>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// Toplu RMA Temsilci siler
    /// </summary>
    public async Task<ApiResponse<bool>> TopluSilRmaTemsilciAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        var httpResponse = await SendAsync(HttpMethod.Delete, $"{StringTable.GetString117()}{id}", cancellationToken: cancellationToken);
        return await HandleResponseAsync<bool>(httpResponse, cancellationToken);
    }

    /// <summary>
    /// Toplu RMA Ticari Ozellik siler
    /// </summary>
    public async Task<ApiResponse<bool>> TopluSilRmaTicariOzellikAsync(
        int id,
        CancellationToken cancellationToken = default)
    {
        var httpResponse = await SendAsync(HttpMethod.Delete, $"{StringTable.GetString118()}{id}", cancellationToken: cancellationToken);
        return await HandleResponseAsync<bool>(httpResponse, cancellationToken);
    }
}
