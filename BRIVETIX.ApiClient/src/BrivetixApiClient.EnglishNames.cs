/*
 * Each public method here wraps one client API call: it builds a request body as multipart form
 * data, URL-encoded form fields or UTF-8 JSON, then hands the HTTP method, relative path,
 * cancellation token and body to a helper. The helper's result then goes to a generic helper typed
 * with the expected response model, and that call's value is returned. Paths are mostly literal,
 * but the two id-based uploads build theirs from table strings around the id. No state is kept
 * between calls, and the methods can be called in any order.
 */
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.Shared.Models.Requests;
using Localization;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient : IBrivetixApiClient
{
    public async Task<ApiResponse<ClientProfilFotoUploadResponse>> UploadClientProfilePhotoAsync(
        string istemciAnahtar,
        Stream jpegStream,
        string fileName,
        CancellationToken cancellationToken)
    {
        // Rewinding a seekable stream sends the whole JPEG even if the caller has already read it.
        // A non-seekable stream is sent from wherever it currently stands.
        if (jpegStream.CanSeek)
        {
            jpegStream.Position = 0;
        }

        // The client key travels as a text field named "istemciAnahtar" next to the image part
        // named "file". Disposing the StreamContent also disposes the caller's stream, so that
        // stream cannot be reused after this method returns.
        using var multipart = new MultipartFormDataContent();
        multipart.Add(new StringContent(istemciAnahtar), "istemciAnahtar");
        using var fileContent = new StreamContent(jpegStream);
        // The part is always labelled image/jpeg, whatever bytes the stream actually holds.
        fileContent.Headers.ContentType = new MediaTypeHeaderValue("image/jpeg");
        multipart.Add(fileContent, "file", fileName);

        var result = await a(HttpMethod.Post, "api/client/profilfoto",
            cancellationToken, multipart);

        return await A<ClientProfilFotoUploadResponse>(result, cancellationToken);
    }

    public async Task<ApiResponse<UygulamaGuncellemeDetailResponse>> UploadAppUpdateFileAsync(
        int id,
        Stream fileStream,
        string fileName,
        CancellationToken cancellationToken)
    {
        using var multipart = new MultipartFormDataContent();
        // This part gets no content type, and the stream is not rewound first, so upload starts at
        // the stream's current position.
        using var fileContent = new StreamContent(fileStream);
        multipart.Add(fileContent, "file", fileName);

        // The path is the id placed between two table strings; for id 5 it is the first string,
        // then "5", then the second string.
        var result = await A(HttpMethod.Post, $"{StringTable.GetString122()}{id}{StringTable.GetString379()}", cancellationToken, multipart);
        return await A<UygulamaGuncellemeDetailResponse>(result, cancellationToken);
    }

    public async Task<ApiResponse<LisansHavaleSiparisDetailResponse>> UploadLicenseOrderFileAsync(
        int id,
        Stream fileStream,
        string fileName,
        CancellationToken cancellationToken)
    {
        using var multipart = new MultipartFormDataContent();
        // As in the update-file upload, the caller's stream is sent from its current position and
        // is disposed together with this content.
        using var fileContent = new StreamContent(fileStream);
        multipart.Add(fileContent, "file", fileName);

        var result = await A(HttpMethod.Post, $"{StringTable.GetString113()}{id}{StringTable.GetString114()}", cancellationToken, multipart);
        return await A<LisansHavaleSiparisDetailResponse>(result, cancellationToken);
    }

    public async Task<ApiResponse<bool>> MarkNotificationReadAsync(
        int userBildirimNo,
        CancellationToken cancellationToken)
    {
        var request = new UserBildirimOkunmaDurumRequest { UserBildirimNo = userBildirimNo };
        // The request is serialized with default serializer settings here, not with JsonOptions as
        // the training and cart calls do.
        var content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json");
        var response = await A(HttpMethod.Post, "api/client/bildirim/mesaj-okunma", cancellationToken, content);
        return await A<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<bool>> UpdateCompanyContactAsync(
        int firmaNo,
        string? telefon,
        string? cepTelefon,
        string? ePosta,
        string? vergiNumarasi,
        CancellationToken cancellationToken)
    {
        // Each null contact value becomes an empty string, so all five keys are always posted. A
        // caller who passes null therefore sends an empty value rather than omitting the field.
        var formContent = new FormUrlEncodedContent(new List<KeyValuePair<string, string>>
        {
            new("firmaNo", firmaNo.ToString()),
            new("Telefon", telefon ?? string.Empty),
            new("CepTelefon", cepTelefon ?? string.Empty),
            new("EPosta", ePosta ?? string.Empty),
            new("VergiNumarasi", vergiNumarasi ?? string.Empty)
        });

        var httpResponse = await A(HttpMethod.Post, $"api/client/firma/update",
            cancellationToken, formContent);

        return await A<bool>(httpResponse, cancellationToken);
    }

    public async Task<ApiResponse<bool>> IncreaseTrainingVideoViewCountAsync(
        ClientEgitimVideoIzlemeRequest? request,
        CancellationToken cancellationToken)
    {
        // A null request is swapped for a new default instance, so the body is an empty request
        // object rather than the JSON literal null.
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new ClientEgitimVideoIzlemeRequest(), JsonOptions),
            Encoding.UTF8,
            "application/json");

        var response = await a(
            HttpMethod.Post,
            "api/client/egitim/IzlenimArttir",
            cancellationToken,
            content);

        return await A<bool>(response, cancellationToken);
    }

    public async Task<ApiResponse<ClientMagazaSepetResponse>> AddStoreCartItemAsync(
        ClientMagazaSepetKalemRequest? request,
        CancellationToken cancellationToken)
    {
        // The same null substitution applies here, so the cart endpoint always receives an item
        // object, even if all its fields are at their defaults.
        var content = new StringContent(
            JsonSerializer.Serialize(request ?? new ClientMagazaSepetKalemRequest(), JsonOptions),
            Encoding.UTF8,
            "application/json");

        var response = await a(
            HttpMethod.Post,
            "api/client/magaza/sepet/kalem/ekle",
            cancellationToken,
            content);

        return await A<ClientMagazaSepetResponse>(response, cancellationToken);
    }
}
