/*
 * Keeps only the settings items the permissions allow the caller to view, setting CanView and
 * CanEdit on each kept item in place. Null items give an empty list, and null permissions hide
 * every item.
 */
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.Shared.Permissions;

public static class GenelAyarPermissionFilter
{
    public static List<GenelAyarListItemResponse> Apply(
        IEnumerable<GenelAyarListItemResponse>? items,
        IEnumerable<string>? permissions)
    {
        if (items is null)
            return [];

        var result = new List<GenelAyarListItemResponse>();
        foreach (var item in items)
        {
            if (!GenelAyarPermissionCodes.CanView(permissions, item.Grup, item.SystemAd))
                continue;

            item.CanView = true;
            item.CanEdit = GenelAyarPermissionCodes.CanEdit(permissions, item.Grup, item.SystemAd);
            result.Add(item);
        }

        return result;
    }
}
