using BRIVETIX.Shared.Permissions;

namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// One row of the permission catalog built by PermissionCatalog.
/// </summary>
public class PermissionCatalogItemResponse
{
    public string Code { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;
    public string ModuleKey { get; set; } = string.Empty;
    public string ModuleDisplayName { get; set; } = string.Empty;
    public PermissionUiKind Kind { get; set; }
    public int SortOrder { get; set; }
}
