/*
 * Holds permission names as a read-only list that is empty by default.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class UpdateRolePermissionsRequest
{
    public IReadOnlyList<string> Permissions { get; set; } = [];
}
