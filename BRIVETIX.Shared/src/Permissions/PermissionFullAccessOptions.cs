namespace BRIVETIX.Shared.Permissions;

/// <summary>
/// Seed ve varsayılan matris için, tam erişimli rol isimlerinin eklencesi.
/// appsettings: <c>PermissionFullAccess:AdditionalRoleNames</c>
/// </summary>
public sealed class PermissionFullAccessOptions
{
    public const string SectionName = "PermissionFullAccess";

    public List<string> AdditionalRoleNames { get; set; } = [];
}
