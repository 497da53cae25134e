/*
 * Store-related update calls for the API client, each sending a PUT with a JSON body and returning
 * the server's typed reply. Every method follows the same path: it serializes the request,
 * replacing a null request with a default instance, wraps it as UTF-8 string content, and passes
 * it to the shared SendAsync. The result then goes to ReadApiResponseAsync, so HTTP handling and
 * response parsing stay in those shared helpers. The methods share no state beyond the serializer
 * options and the route and string tables, so they can be called in any order.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using Localization;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<bool>> UpdateMagazaAbonelikDurumAsync(
        int id,
        UpdateMagazaAbonelikDurumRequest request,
        CancellationToken cancellationToken = default)
    {
        // A null request becomes a new empty instance, so the server always receives a JSON object
        // and never a literal null body.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new UpdateMagazaAbonelikDurumRequest(), JsonOptions), Encoding.UTF8, StringTable.GetString22());
        // string.Format puts id into the route template's first placeholder, so that template must
        // contain one for the id to reach the path.
        var response = await SendAsync(HttpMethod.Put, string.Format(StringTable.GetString368(), id), cancellationToken, content);
        // The reply is read as a bool result, while the Save methods below read an int.
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateMagazaFaturaOdemeDurumAsync(
        int id,
        UpdateMagazaFaturaOdemeDurumRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new UpdateMagazaFaturaOdemeDurumRequest(), JsonOptions), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Put, string.Format(StringTable.GetString369(), id), cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateMagazaSiparisDurumAsync(
        int id,
        UpdateMagazaSiparisDurumRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new UpdateMagazaSiparisDurumRequest(), JsonOptions), Encoding.UTF8, StringTable.GetString22());
        // This uses the same PUT-and-read sequence as the two status updates above; only the route
        // template and request type differ.
        var response = await SendAsync(HttpMethod.Put, string.Format(StringTable.GetString370(), id), cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<int>> SaveMagazaSlaytAsync(
        int id,
        SaveMagazaSlaytRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new SaveMagazaSlaytRequest(), JsonOptions), Encoding.UTF8, StringTable.GetString22());
        // Here id is appended straight after the route prefix with no separator added, so for id
        // 42 the path is the prefix followed by "42"; any slash must already be part of the
        // prefix.
        var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString117()}{id}", cancellationToken, content);
        // The int payload is the server's reply value, parsed by ReadApiResponseAsync.
        return await ReadApiResponseAsync<int>(response, cancellationToken);
    }

    public async Task<ApiResponse<int>> SaveMagazaUrunAsync(
        int id,
        SaveMagazaUrunRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new SaveMagazaUrunRequest(), JsonOptions), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString118()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<int>(response, cancellationToken);
    }

    public async Task<ApiResponse<int>> SaveMagazaKategoriAsync(
        int id,
        SaveMagazaKategoriRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new SaveMagazaKategoriRequest(), JsonOptions), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString116()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<int>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> CreateReklamlarAsync(int id, CreateReklamlarRequest request, CancellationToken cancellationToken = default)
    {
        // Serialization here passes no options argument, so the serializer's default settings
        // apply rather than the shared JsonOptions.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateReklamlarRequest()), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString120()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }
    public async Task<ApiResponse<bool>> SaveLisansYenilemePaketAsync(
        int id,
        SaveLisansYenilemePaketRequest request,
        CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new SaveLisansYenilemePaketRequest()), Encoding.UTF8, StringTable.GetString22());
        // As above, id is appended directly after the route prefix.
        var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString115()}{id}", cancellationToken, content);
        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> SaveRolePermissionsAsync(
    int roleId,
    IReadOnlyList<string> permissions,
    CancellationToken cancellationToken = default)
    {
        var request = new UpdateRolePermissionsRequest
        {
            Permissions = permissions ?? Array.Empty<string>()
        };

        var content = new StringContent(
            JsonSerializer.Serialize(request, JsonOptions),
            Encoding.UTF8,
            ApiRoutes.MediaType);

        var response = await SendAsync(
            HttpMethod.Put,
            $"{ApiRoutes.CoreRoleYetkisi}/{roleId}",
            cancellationToken,
            content);

        return await ReadApiResponseAsync<bool>(response, cancellationToken);
    }
}
