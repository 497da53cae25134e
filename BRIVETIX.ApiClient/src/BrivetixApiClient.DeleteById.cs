/*
 * Builds and sends create, update, save and delete calls for the API client. Each method
 * serializes an optional request into a UTF-8 JSON body, sends it with a fixed verb and path
 * through a shared send helper, and hands the reply to ReadResponse to get a typed ApiResponse or
 * null. Delete calls send no body and carry the integer id in the path. The same cancellation
 * token is passed to both the send and the read.
 */
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Constants;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Localization;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    #region Public Methods

    public async Task<ApiResponse<UserDetailResponse>?> CreateUserAsync(CreateUserRequest request, CancellationToken cancellationToken = default)
    {
        // A null request is replaced by a default-constructed CreateUserRequest, so a body is
        // always sent. This call serializes with the serializer's default options rather than
        // JsonOptions.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new CreateUserRequest()), Encoding.UTF8, BrivetixHttpConstants.ApplicationJson);
        var response = await SendRequest(HttpMethod.Post, AuthenticationEndpoints.Users, cancellationToken, content);
        return await ReadResponse<UserDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<UygulamaGuncellemeDetailResponse>?> CreateUygulamaGuncellemeAsync(CreateUygulamaGuncellemeRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, BrivetixHttpConstants.ApplicationJson);
        var response = await SendRequest(HttpMethod.Post, BrivetixApiEndpoint.VersiyonGuncellemeNotlari, cancellationToken, content);
        return await ReadResponse<UygulamaGuncellemeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<SozlesmeDetailResponse>?> UpdateSozlesmeAsync(SaveSozlesmeRequest request, CancellationToken cancellationToken = default)
    {
        // Despite the method name, this posts to the SozlesmeGetir endpoint, as the code stands.
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, BrivetixHttpConstants.ApplicationJson);
        var response = await SendRequest(HttpMethod.Post, BrivetixApiEndpoint.SozlesmeGetir, cancellationToken, content);
        return await ReadResponse<SozlesmeDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientIlacTarifOzellestirmeResponse>?> SaveClientIlacTarifOzellestirmeAsync(ClientIlacTarifOzellestirmeSaveRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, BrivetixHttpConstants.ApplicationJson);
        // Goes through SendClientRequest rather than SendRequest, unlike the other methods here.
        var response = await SendClientRequest(
            HttpMethod.Post,
            AuthenticationEndpoints.ClientIlacTarifOzellestirmeKaydet,
            cancellationToken,
            content);
        return await ReadResponse<ClientIlacTarifOzellestirmeResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>?> DeleteByIdAsync(int id, CancellationToken cancellationToken = default)
    {
        // The id is appended directly after the StringTable prefix, and no separator is added
        // here.
        var response = await SendRequest(HttpMethod.Delete, $"{StringTable.GetString96()}{id}", cancellationToken, null);
        return await ReadResponse<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>?> DeleteClientIlacTarifOzellestirmeAsync(int id, CancellationToken cancellationToken = default)
    {
        // A slash is inserted between the endpoint and the id, so id 42 yields
        // "{ClientIlacTarifOzellestirmeSil}/42".
        var response = await SendRequest(HttpMethod.Delete, $"{AuthenticationEndpoints.ClientIlacTarifOzellestirmeSil}/{id}", cancellationToken, null);
        return await ReadResponse<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>?> DeleteSozlesmeIlacOzellestirmeAsync(int id, CancellationToken cancellationToken = default)
    {
        var response = await SendRequest(HttpMethod.Delete, $"api/SozlesmeIlacOzellestirme/delete/{id}", cancellationToken, null);
        return await ReadResponse<bool>(response, cancellationToken);
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// The new() constraint lets a null request fall back to a default TRequest instance, so a JSON
    /// body is always sent. Serialization here uses default options, not JsonOptions.
    /// </summary>
    private async Task<ApiResponse<TResponse>?> PostAsync<TResponse, TRequest>(TRequest? request, string basePath, CancellationToken cancellationToken)
        where TRequest : new()
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new TRequest()), Encoding.UTF8, BrivetixHttpConstants.ApplicationJson);
        var response = await SendRequest(HttpMethod.Post, basePath, cancellationToken, content);
        return await ReadResponse<TResponse>(response, cancellationToken);
    }

    #endregion
}
