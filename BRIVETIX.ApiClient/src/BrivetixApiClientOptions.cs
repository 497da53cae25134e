/*
 * Holds the base URL, API key, timeout and request-encryption key for BrivetixApiClient; Create
 * fills every setting except ApiKey, and Timeout stays nullable so callers can fall back to a
 * default.
 */
namespace BRIVETIX.ApiClient;

/// <summary>
/// Configuration options for BRIVETIX API client
/// </summary>
public class BrivetixApiClientOptions
{
    public const string SectionName = "BrivetixApi";

    /// <summary>
    /// Base URL of the BRIVETIX API server
    /// </summary>
    public string BaseUrl { get; set; } = string.Empty;

    public string? ApiKey { get; set; }

    /// <summary>
    /// Request timeout duration
    /// </summary>
    public TimeSpan? Timeout { get; set; }


    /// <summary>
    /// Optional key for encrypting outgoing request bodies
    /// </summary>
    public string? RequestEncryptionKey { get; set; }
        = null;
}
