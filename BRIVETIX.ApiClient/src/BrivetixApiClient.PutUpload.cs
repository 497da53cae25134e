/*
 * Handles PUT updates and multipart uploads, each sending one request through SendAsync or its
 * SendClientAsync alias and reading the reply with AsApiResponseAsync, which forwards to
 * Deserialize. JSON bodies are StringContent with the media type from StringTable.GetString22().
 * The Sozlesme and UygulamaGuncelleme updates serialize with the shared web options; the others
 * use default serializer options, so their property names keep the casing declared on the DTO.
 * Uploads build a MultipartFormDataContent whose text fields and file part are all disposed when
 * the method returns.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;
using Localization;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<bool>> SaveSozlesmeAsync(int id, SaveSozlesmeRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString121()}{id}", cancellationToken, content);
        return await AsApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdatePermissionsAsync(int roleId, IReadOnlyList<string> permissions, CancellationToken cancellationToken = default)
    {
        // A null list is sent as the JSON array [], so this body is a bare array rather than an
        // object, unlike the per-user variant below.
        var content = new StringContent(JsonSerializer.Serialize(permissions ?? []), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString277()}{roleId}{StringTable.GetString278()}", cancellationToken, content);
        return await AsApiResponseAsync<bool>(response, cancellationToken);
    }

    private async Task<ApiResponse<bool>> PutAsync<TRequest>(string basePath, int id, TRequest request, CancellationToken cancellationToken) where TRequest : new()
    {
        // The new() constraint lets a null request be replaced by a default TRequest. The id
        // follows a separator taken from the string table, not a literal slash.
        var content = new StringContent(JsonSerializer.Serialize(request ?? new TRequest()), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Put, $"{basePath}{StringTable.GetString21()}{id}", cancellationToken, content);
        return await AsApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<UserDetailResponse>> UpdateUserAsync(int userId, UpdateUserRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request ?? new UpdateUserRequest()), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString70()}{userId}", cancellationToken, content);
        return await AsApiResponseAsync<UserDetailResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateUserPermissionsAsync(
        int userId,
        IReadOnlyList<UserPermissionItem> permissions,
        CancellationToken cancellationToken = default)
    {
        // Null permissions become an empty list. The list is wrapped in
        // UpdateUserPermissionsRequest, so the body is an object with a Permissions property
        // spelled as declared.
        var content = new UpdateUserPermissionsRequest
        {
            Permissions = permissions?.ToList() ?? new List<UserPermissionItem>()
        };
        var response = await SendAsync(
            HttpMethod.Put,
            $"{StringTable.GetString70()}{userId}{StringTable.GetString278()}",
            cancellationToken,
            new StringContent(JsonSerializer.Serialize(content), Encoding.UTF8, StringTable.GetString22()));
        return await AsApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateUygulamaGuncellemeAsync(int id, CreateUygulamaGuncellemeRequest request, CancellationToken cancellationToken = default)
    {
        var content = new StringContent(JsonSerializer.Serialize(request, JsonOptions), Encoding.UTF8, StringTable.GetString22());
        var response = await SendAsync(HttpMethod.Put, $"{StringTable.GetString122()}{id}", cancellationToken, content);
        return await AsApiResponseAsync<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientDestekTalepDosyaResponse>> UploadClientDestekTalepDosyaAsync(
        string? istemciAnahtar,
        int destekTalepNo,
        int? mesajNo,
        Stream fileStream,
        string fileName,
        string contentType = null,
        CancellationToken cancellationToken = default)
    {
        using var form = new MultipartFormDataContent();
        // A null key is sent as an empty field, so the form always carries that field; mesajNo is
        // added only when it has a value.
        form.Add(new StringContent(istemciAnahtar ?? string.Empty), StringTable.GetString371());
        form.Add(new StringContent(destekTalepNo.ToString()), StringTable.GetString372());
        if (mesajNo.HasValue)
            form.Add(new StringContent(mesajNo.Value.ToString()), StringTable.GetString373());

        // Disposing the StreamContent when the method returns also disposes the caller's
        // fileStream, so the stream cannot be read again after the upload.
        using var fileContent = new StreamContent(fileStream);
        // When contentType is null or blank, the file part carries no Content-Type header of its
        // own.
        if (!string.IsNullOrWhiteSpace(contentType))
            fileContent.Headers.ContentType = new MediaTypeHeaderValue(contentType);

        form.Add(fileContent, StringTable.GetString374(), fileName);

        var response = await SendClientAsync(HttpMethod.Post, StringTable.GetString375(), cancellationToken, form);
        return await AsApiResponseAsync<ClientDestekTalepDosyaResponse>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientProfilFotoUploadResponse>> UploadClientProfilFotoAsync(
        string? istemciAnahtar,
        Stream jpegStream,
        string fileName,
        CancellationToken cancellationToken = default)
    {
        using var form = new MultipartFormDataContent();
        form.Add(new StringContent(istemciAnahtar ?? string.Empty), BrivetixApiConfig.FormIstemciAnahtar);

        using var fileContent = new StreamContent(jpegStream);
        // The part is always labelled with BrivetixApiConfig.ImageJpegMediaType regardless of the
        // stream's contents, and jpegStream is disposed along with the form once the call returns.
        fileContent.Headers.ContentType = new MediaTypeHeaderValue(BrivetixApiConfig.ImageJpegMediaType);
        form.Add(fileContent, BrivetixApiConfig.FormFile, fileName);

        var response = await SendAsync(HttpMethod.Post, BrivetixApiConfig.ClientProfilFotoUploadPath, cancellationToken, form);
        return await AsApiResponseAsync<ClientProfilFotoUploadResponse>(response, cancellationToken);
    }
}
