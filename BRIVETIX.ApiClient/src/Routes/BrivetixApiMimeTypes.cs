using System.Net.Mime;

namespace BRIVETIX.ApiClient;

/// <summary>Media types the client sends and recognises in answers.</summary>
internal static class BrivetixApiMimeTypes
{
    public const string ApplicationJson = MediaTypeNames.Application.Json;
    public const string ApplicationPdf = MediaTypeNames.Application.Pdf;
}
