using System.Net.Mime;
using BRIVETIX.Shared.Constants;

namespace BRIVETIX.Shared;

/// <summary>JSON content type and the training-video company analysis route, taken from <see cref="ApiConstants"/>.</summary>
internal static class ApiRoutes
{
    public const string ContentTypeJson = MediaTypeNames.Application.Json;
    public const string EgitimVideoAnalizFirma = ApiConstants.EgitimVideo.AnalizFirma;
}
