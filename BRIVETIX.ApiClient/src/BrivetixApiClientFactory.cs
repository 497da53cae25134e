/*
 * Create turns its arguments into options, wraps them in IOptions, builds a handler chain and an
 * HttpClient, and hands both to BrivetixApiClient. The chain always ends in an HttpClientHandler
 * whose certificate rule is set only for matching base URLs. When an encryption key is given, a
 * RequestEncryptionHandler sits in front of it, so bodies pass through it before reaching
 * transport. ConfigureDevelopmentServerCertificate applies the same certificate rule to a handler
 * that a caller builds.
 */
using Certificates;

namespace BRIVETIX.ApiClient;

/// <summary>
/// Factory for creating configured API client instances
/// </summary>
public static class BrivetixApiClientFactory
{
    /// <summary>
    /// Creates an instance of the BRIVETIX API client with the specified configuration
    /// </summary>
    /// <param name="baseUrl">Base URL of the BRIVETIX API</param>
    /// <param name="timeout">Request timeout</param>
    /// <returns>Configured API client instance</returns>
    public static IBrivetixApiClient Create(
        string baseUrl,
        TimeSpan? timeout = null,
        string? requestEncryptionKey = null)
    {
        var options = new BrivetixApiClientOptions
        {
            BaseUrl = baseUrl.TrimEnd('/'),
            Timeout = timeout ?? TimeSpan.FromMinutes(30),
            RequestEncryptionKey = requestEncryptionKey
        };

        var wrappedOptions = Microsoft.Extensions.Options.Options.Create(options);

        var handler = new HttpClientHandler();
        // This receives the untrimmed URL, which does not change the host it parses.
        DevelopmentCertificateHelper.ApplyLocalhostCertificateBypass(handler, baseUrl);

        HttpMessageHandler messageHandler = handler;
        // A key that is empty or only whitespace counts as absent, and the plain handler is used
        // directly.
        if (!string.IsNullOrWhiteSpace(wrappedOptions.Value.RequestEncryptionKey))
        {
            messageHandler = new RequestEncryptionHandler(wrappedOptions.Value.RequestEncryptionKey)
            {
                InnerHandler = handler
            };
        }

        var httpClient = new HttpClient(messageHandler)
        {
            Timeout = wrappedOptions.Value.Timeout ?? TimeSpan.FromMinutes(30)
        };

        // The HttpClient and its handlers are passed to the client; nothing here disposes them.
        return new BrivetixApiClient(httpClient, wrappedOptions);
    }

    /// <summary>
    /// Configures HttpClientHandler to accept development server certificates.
    /// </summary>
    public static void ConfigureDevelopmentServerCertificate(HttpClientHandler handler, string baseUrl)
    {
        DevelopmentCertificateHelper.ApplyLocalhostCertificateBypass(handler, baseUrl);
    }
}
