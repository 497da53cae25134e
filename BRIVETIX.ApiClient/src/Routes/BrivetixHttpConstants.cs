using System.Net.Mime;

namespace BRIVETIX.ApiClient;

/// <summary>HTTP values the client parts send.</summary>
internal static class BrivetixHttpConstants
{
    public const string ApplicationJson = MediaTypeNames.Application.Json;
}
