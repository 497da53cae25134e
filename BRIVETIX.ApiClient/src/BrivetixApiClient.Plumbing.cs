/*
 * The shared plumbing of the partial client. The constructor points the HttpClient at BaseUrl, so
 * every route the parts pass is relative to it. There is one send, SendAsync(method, uri, content,
 * token) in BrivetixApiClient.Send.cs, which adds the bearer token, and one read, Deserialize in
 * BrivetixApiClient.Baglanti.cs; the many names the parts call them by forward to those two. The CRUD
 * helpers take one base path: the list is posted to {base}/liste, create to {base}, and get and
 * delete address {base}/{id}.
 */
using System.Globalization;
using System.Net.Http.Json;
using System.Text.Json;
using BRIVETIX.Shared.Models;
using Microsoft.Extensions.Options;

namespace BRIVETIX.ApiClient;

public partial class BrivetixApiClient
{
    /// <summary>
    /// Web defaults write camelCase property names and read them case-insensitively. The instance
    /// is static, so every client and every call that passes JsonOptions shares these settings.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    private readonly HttpClient _httpClient;
    /// <summary>
    /// Held per client instance and overwritten by each SetBearerToken call. LoginAsync does not
    /// set it, so a caller has to pass the token here after logging in.
    /// </summary>
    private string? _bearerToken;

    public BrivetixApiClient(HttpClient httpClient, IOptions<BrivetixApiClientOptions> options)
    {
        _httpClient = httpClient;
        // Trimming every trailing slash and adding exactly one keeps the last segment of BaseUrl
        // when relative routes are resolved. A BaseUrl ending in v1// becomes one ending in v1/,
        // and route api/x then resolves under v1; without the final slash, v1 would be replaced by
        // api. A route beginning with / would resolve from the host root instead.
        _httpClient.BaseAddress = new Uri(options.Value.BaseUrl.TrimEnd('/') + "/");
    }

    public void SetBearerToken(string token) => _bearerToken = token;

    /// <summary>
    /// Ping is only a second name for TestConnectionAsync and returns whatever that check returns.
    /// </summary>
    public Task<bool> PingAsync(CancellationToken cancellationToken = default) => TestConnectionAsync(cancellationToken);

    /// <summary>JSON body that keeps its DTO type, so RequestEncryptionHandler can apply the DTO's field rules.</summary>
    private static JsonContent Json<T>(T body) => JsonContent.Create(body, options: JsonOptions);

    /// <summary>Appends the values that are set as an escaped query string; dates go as yyyy-MM-dd.</summary>
    private static string Query(string path, params (string Key, object? Value)[] values)
    {
        // Pairs whose value is null or the empty string are dropped; zero, false and whitespace
        // are kept. DateTime values are written as yyyy-MM-dd with the invariant culture, so the
        // time of day is lost. Everything else goes through Convert.ToString with the invariant
        // culture, which turns a bool into True or False. Only values are escaped; keys are
        // written as given.
        var parts = values
            .Where(v => v.Value is not null && v.Value is not "")
            .Select(v => v.Key + "=" + Uri.EscapeDataString(v.Value is DateTime date
                ? date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)
                : Convert.ToString(v.Value, CultureInfo.InvariantCulture)!));
        // Example: Query("api/x", ("ilNo", null), ("search", "a b"), ("page", 1)) gives
        // api/x?search=a%20b&page=1. If every value is dropped, the path comes back without a
        // question mark.
        var query = string.Join("&", parts);
        return query.Length == 0 ? path : $"{path}?{query}";
    }

    #region Send (all forward to SendAsync(method, uri, content, token))

    /// <summary>
    /// Each alias takes the token before the optional content and swaps the two into the
    /// four-argument SendAsync. The same request path, headers and bearer handling therefore apply
    /// whichever name a caller uses.
    /// </summary>
    private Task<HttpResponseMessage> SendAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> SendRequestAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> SendRequest(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> SendClientAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> SendClientRequest(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> SendApiRequestAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> SendAuthorizedRequestAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> SendCoreAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> SendClientApiAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> A(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> a(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendAsync(method, requestUri, content, cancellationToken);
    private Task<HttpResponseMessage> SendRawRequestAsync(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null) => SendRawRequestAsync(method, requestUri, content, cancellationToken);

    /// <summary>
    /// Main entry for the route members: it awaits the send, then hands the HttpResponseMessage
    /// straight to Deserialize, so the result is the ApiResponse envelope read from the body.
    /// </summary>
    private async Task<ApiResponse<T>> ExecuteWithResponseAsync<T>(HttpMethod method, string requestUri, CancellationToken cancellationToken, HttpContent? content = null)
        => await Deserialize<T>(await SendAsync(method, requestUri, content, cancellationToken), cancellationToken);

    #endregion

    #region Read (all forward to Deserialize)

    /// <summary>
    /// Every read alias is a static pass-through to Deserialize with no extra handling, so changing
    /// how bodies are read means changing Deserialize alone.
    /// </summary>
    private static Task<ApiResponse<T>> ReadResponseAsync<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);
    private static Task<ApiResponse<T>> ReadApiResponseAsync<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);
    private static Task<ApiResponse<T>> ParseResponseAsync<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);
    private static Task<ApiResponse<T>> A<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);
    private static Task<ApiResponse<T>> HandleResponseAsync<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);
    private static Task<ApiResponse<T>> ReadAsync<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);
    private static Task<ApiResponse<T>> HandleResponse<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);
    private static Task<ApiResponse<T>> AsApiResponseAsync<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);
    private static Task<ApiResponse<T>> ReadResponse<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);
    private static Task<ApiResponse<T>> ReadContentAsync<T>(HttpResponseMessage response, CancellationToken cancellationToken) => Deserialize<T>(response, cancellationToken);

    /// <summary>
    /// Parses a raw body into the ApiResponse envelope with the shared web options; malformed JSON
    /// surfaces as a JsonException from the serializer.
    /// </summary>
    private static ApiResponse<T> ParseBody<T>(string raw) => JsonSerializer.Deserialize<ApiResponse<T>>(raw, JsonOptions)!;

    /// <summary>
    /// Cuts text to maxLength characters and adds an ellipsis, so a cut result is maxLength plus
    /// one characters long. Snippet("abcdef", 4) gives abcd…, while text of 4 characters or fewer
    /// comes back unchanged.
    /// </summary>
    private static string Snippet(string text, int maxLength) => text.Length <= maxLength ? text : text[..maxLength] + "…";

    #endregion

    #region CRUD helpers

    /// <summary>
    /// GetAsync&lt;X&gt;("api/ilac", 7, token) sends GET api/ilac/7 with no body.
    /// </summary>
    private Task<ApiResponse<TResponse>> GetAsync<TResponse>(string basePath, int id, CancellationToken cancellationToken)
        => ExecuteWithResponseAsync<TResponse>(HttpMethod.Get, $"{basePath}/{id}", cancellationToken);

    /// <summary>
    /// List and create both go to the PostAsync overload that takes the request first and a full
    /// path second; the null-forgiving operator only drops that overload's nullable annotation.
    /// </summary>
    private async Task<ApiResponse<TResponse>> PostAsync<TResponse, TRequest>(string basePath, TRequest request, CancellationToken cancellationToken) where TRequest : new()
        => (await PostAsync<TResponse, TRequest>(request, $"{basePath}/liste", cancellationToken))!;

    private async Task<ApiResponse<TResponse>> PostCreateAsync<TResponse, TRequest>(string basePath, TRequest request, CancellationToken cancellationToken) where TRequest : new()
        => (await PostAsync<TResponse, TRequest>(request, basePath, cancellationToken))!;

    /// <summary>
    /// DeleteAsync(base, 3, token) sends DELETE base/3 with no body and reads the envelope's data
    /// as a bool.
    /// </summary>
    private Task<ApiResponse<bool>> DeleteAsync(string basePath, int id, CancellationToken cancellationToken)
        => ExecuteWithResponseAsync<bool>(HttpMethod.Delete, $"{basePath}/{id}", cancellationToken);

    /// <summary>
    /// A null or empty key is dropped by Query, so the GET then goes to the bare path; any other
    /// key is escaped into the istemciAnahtar parameter.
    /// </summary>
    private Task<ApiResponse<TResponse>> GetByKeyAsync<TResponse>(string path, string istemciAnahtar, CancellationToken cancellationToken)
        => ExecuteWithResponseAsync<TResponse>(HttpMethod.Get, Query(path, ("istemciAnahtar", istemciAnahtar)), cancellationToken);

    /// <summary>
    /// The body goes through Json, which keeps TRequest as the content's declared type, unlike the
    /// StringContent bodies built in other parts.
    /// </summary>
    private Task<ApiResponse<TResponse>> PostJsonAsync<TResponse, TRequest>(string path, TRequest request, CancellationToken cancellationToken)
        => ExecuteWithResponseAsync<TResponse>(HttpMethod.Post, path, cancellationToken, Json(request));

    #endregion
}
