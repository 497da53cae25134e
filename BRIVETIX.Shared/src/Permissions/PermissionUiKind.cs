/*
 * An enum of three UI element kinds with explicit values zero through two.
 */
namespace BRIVETIX.Shared.Permissions;

public enum PermissionUiKind
{
    Page = 0,
    Action = 1,
    Button = 2
}
