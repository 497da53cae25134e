using BRIVETIX.Shared.Constants;

namespace BRIVETIX.ApiClient;

/// <summary>Announcement update route; the id is appended.</summary>
internal static class DuyuruApiPath
{
    public const string Update = ApiConstants.Duyurular.Base + "/";
}
