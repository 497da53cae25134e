using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Crash-report bulk delete route.</summary>
internal static class CokmeRaporApiPath
{
    public const string TopluSil = ApiConstants.IstemciCokmeRapor.TopluSil;
}
