using System.Net.Mime;
using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Content type and route of the company data-sending switch.</summary>
internal static class AppModel
{
    public const string CONTENT_TYPE = MediaTypeNames.Application.Json;

    public static string GetFirmaVeriGonderimiAyarlaEndpoint() => ApiConstants.FirmaVeriGonderimYonetimi.ToggleVeriGonderim;
}
