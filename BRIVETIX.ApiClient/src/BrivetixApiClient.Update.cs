/*
 * Sends write calls to the API: each method turns its request into a UTF-8 JSON body, posts or
 * puts it through SendClientAsync or SendAsync with a fixed or id-suffixed path, and hands the
 * reply to ReadResponseAsync to decode into an ApiResponse of the expected type.
 */
using System.Net.Http;
using System.Net.Mime;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<ClientMagazaAbonelikResponse>> SetMagazaAbonelikDurumuAsync(string action, ClientMagazaAbonelikDurumRequest request, CancellationToken cancellationToken = default)
    {
        // Trimming and lowercasing lets inputs like " Abone " reach the switch in one form; a null
        // action stays null, matches no constant and lands in the throwing default arm, so nothing
        // is sent.
        var normalizedAction = action?.Trim().ToLowerInvariant();
        var path = normalizedAction switch
        {
            ClientMagazaAbonelikActionConstants.Abone => ClientMagazaAbonelikActionConstants.AbonePath,
            ClientMagazaAbonelikActionConstants.Abonelikten_Cik => ClientMagazaAbonelikActionConstants.AbonelikCikPath,
            ClientMagazaAbonelikActionConstants.Silindi => ClientMagazaAbonelikActionConstants.SilindiPath,
            _ => throw new ArgumentOutOfRangeException(nameof(action), action, "Geçersiz mağaza abonelik işlemi.")
        };

        // A null request is replaced by an empty instance, so a body built from default values is
        // still sent.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new ClientMagazaAbonelikDurumRequest(), JsonOptions), Encoding.UTF8, MediaTypeNames.Application.Json);
        var response = await SendClientAsync(HttpMethod.Post, path, cancellationToken, content);
        return await ReadResponseAsync<ClientMagazaAbonelikResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateBayiAsync(int id, CreateBayiRequest request, CancellationToken cancellationToken = default)
    {
        // This body is serialized with the serializer's default settings rather than JsonOptions,
        // so property naming may differ from the JsonOptions calls here.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateBayiRequest()), Encoding.UTF8, MediaTypeNames.Application.Json);
        // The id is appended straight after the path prefix with no separator added, so the prefix
        // itself must end where the id belongs.
        var response = await SendAsync(HttpMethod.Put, $"{BayiApiPath.Update}{id}", cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> SendFirsatOlayAsync(ClientFirsatOlayRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new ClientFirsatOlayRequest(), JsonOptions), Encoding.UTF8, MediaTypeNames.Application.Json);
        var response = await SendClientAsync(HttpMethod.Post, ClientFirsatOlayApiPath.Create, cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> SaveHesapUptadeAsync(ClientHesapUpdateRequest request, CancellationToken cancellationToken = default)
    {
        // No null fallback here: a null request serializes to the JSON literal null and is sent as
        // such.
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, MediaTypeNames.Application.Json);
        var response = await SendClientAsync(HttpMethod.Put, ClientHesapApiPath.SaveUser, cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<BRIVETIX.Shared.Models.Responses.BilgilendirmeDetailResponse>> UpdateBilgilendirmeAsync(int id, CreateBilgilendirmeRequest request, CancellationToken cancellationToken = default)
    {
        // As with UpdateBayiAsync, default serializer settings and a direct id suffix are used.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateBilgilendirmeRequest()), Encoding.UTF8, MediaTypeNames.Application.Json);
        var response = await SendAsync(HttpMethod.Put, $"{BilgilendirmeApiPath.Update}{id}", cancellationToken, content);
        return await ReadResponseAsync<BRIVETIX.Shared.Models.Responses.BilgilendirmeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateDuyurularAsync(int id, CreateDuyurularRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateDuyurularRequest()), Encoding.UTF8, MediaTypeNames.Application.Json);
        var response = await SendAsync(HttpMethod.Put, $"{DuyuruApiPath.Update}{id}", cancellationToken, content);
        return await ReadResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<int>> CokmeRaporTopluSilAsync(IstemciCokmeRaporTopluSilRequest request, CancellationToken cancellationToken = default)
    {
        // The request is sent without a null fallback, and the reply is decoded as a plain
        // integer.
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, MediaTypeNames.Application.Json);
        var response = await SendAsync(HttpMethod.Post, CokmeRaporApiPath.TopluSil, cancellationToken, content);
        return await ReadResponseAsync<int>(response, cancellationToken);
    }
}
