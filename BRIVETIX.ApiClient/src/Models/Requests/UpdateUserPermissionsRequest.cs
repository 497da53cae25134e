/*
 * Holds UserPermissionItem entries in a mutable list that starts empty.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class UpdateUserPermissionsRequest
{
    public List<UserPermissionItem> Permissions { get; set; } = new();
}
