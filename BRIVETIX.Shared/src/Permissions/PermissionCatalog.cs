/*
 * Builds, once per process, the entries of the shared panel's authorization screen from
 * PermissionConstants.All. Each code either takes its name and description from
 * GenelAyarPermissionCodes.TryGetCatalogDisplay, or is split at its first dot into a module key
 * and an action key. PermissionCatalogLabels then supplies the labels, description and module rank
 * for that key. InferKind maps the action key to a UI kind, and the finished list is sorted,
 * renumbered and kept in a static field that later calls return as is.
 */
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.Shared.Permissions;

/// <summary>
/// Ortak panel yetkilendirme ekranı için tek kaynak.
/// Buraya eklenen her permission, <see cref="PermissionConstants.All"/> listesinden katalog öğesi olarak üretilir.
/// </summary>
public static class PermissionCatalog
{
    /// <summary>
    /// Null until the first GetItems call; afterwards it holds the sorted list, and every later
    /// call returns that same instance.
    /// </summary>
    private static IReadOnlyList<PermissionCatalogItemResponse>? _cached;

    public static IReadOnlyList<PermissionCatalogItemResponse> GetItems()
    {
        if (_cached != null)
        {
            return _cached;
        }

        var list = new List<PermissionCatalogItemResponse>();
        var seq = 0;
        foreach (var permission in PermissionConstants.All)
        {
            string moduleKey;
            string actionKey;
            string displayName;
            string description;
            string moduleDisplay;

            // When this lookup succeeds, the code is placed under the GenelAyar module. Its action
            // key becomes "Grup" if the code contains ".Grup." and "Ayar" otherwise, so InferKind
            // classes it as a Button either way.
            if (GenelAyarPermissionCodes.TryGetCatalogDisplay(permission, out var gaName, out var gaDesc))
            {
                displayName = gaName;
                description = gaDesc;
                moduleKey = PermissionConstants.GenelAyar_ViewPrefix;
                moduleDisplay = PermissionCatalogLabels.GetModuleDisplayName(moduleKey);
                actionKey = permission.Contains(".Grup.", StringComparison.OrdinalIgnoreCase) ? "Grup" : "Ayar";
            }
            else
            {
                var dot = permission.IndexOf('.');
                // Only the first dot splits: "Magaza.Urun.View" gives module "Magaza" and action
                // "Urun.View". A code with no dot, or one starting with a dot, is kept whole as
                // the module key with an empty action, and its display name is just the module
                // label.
                moduleKey = dot > 0 ? permission[..dot] : permission;
                actionKey = dot > 0 ? permission[(dot + 1)..] : string.Empty;
                moduleDisplay = PermissionCatalogLabels.GetModuleDisplayName(moduleKey);
                var actionDisplayEarly = PermissionCatalogLabels.GetActionDisplayName(actionKey);
                displayName = string.IsNullOrEmpty(actionKey)
                    ? moduleDisplay
                    : $"{moduleDisplay} — {actionDisplayEarly}";
                description = PermissionCatalogLabels.BuildDescription(moduleDisplay, actionDisplayEarly, permission);
            }

            var kind = InferKind(actionKey);

            var moduleSort = PermissionCatalogLabels.GetModuleSortOrder(moduleKey);
            // The provisional SortOrder is module rank times 100 plus the code's position in All.
            // Users.Create is the fifth code listed, so it gets 25 * 100 + 4 = 2504.
            list.Add(
                new PermissionCatalogItemResponse
                {
                    Code = permission,
                    DisplayName = displayName,
                    Description = description,
                    ModuleKey = moduleKey,
                    ModuleDisplayName = moduleDisplay,
                    Kind = kind,
                    SortOrder = moduleSort * 100 + seq++,
                });
        }

        // Sorts by the provisional key, with the code as tie-breaker, and then overwrites
        // SortOrder with 0, 1, 2 and so on, so the stored ranks are consecutive.
        list = list.OrderBy(x => x.SortOrder).ThenBy(x => x.Code, StringComparer.OrdinalIgnoreCase).ToList();
        for (var i = 0; i < list.Count; i++)
        {
            list[i].SortOrder = i;
        }

        _cached = list;
        return _cached;
    }

    /// <summary>
    /// Comparisons ignore case. An empty key or "View" is a Page, and the listed search, CRUD and
    /// settings verbs are Buttons. Every other key, including remainders such as "Urun.View", is an
    /// Action, and "Goruntule" counts as a Button, not a Page.
    /// </summary>
    private static PermissionUiKind InferKind(string actionKey)
    {
        if (string.IsNullOrEmpty(actionKey))
        {
            return PermissionUiKind.Page;
        }

        if (actionKey.Equals("View", StringComparison.OrdinalIgnoreCase))
        {
            return PermissionUiKind.Page;
        }

        if (
            actionKey.Equals("Ara", StringComparison.OrdinalIgnoreCase)
            || actionKey.Equals("Filtre", StringComparison.OrdinalIgnoreCase)
            || actionKey.Equals("Listele", StringComparison.OrdinalIgnoreCase)
        )
        {
            return PermissionUiKind.Button;
        }

        if (
            actionKey.Equals("Create", StringComparison.OrdinalIgnoreCase)
            || actionKey.Equals("Edit", StringComparison.OrdinalIgnoreCase)
            || actionKey.Equals("Delete", StringComparison.OrdinalIgnoreCase)
            || actionKey.Equals("Goruntule", StringComparison.OrdinalIgnoreCase)
            || actionKey.Equals("Duzenle", StringComparison.OrdinalIgnoreCase)
            || actionKey.Equals("Grup", StringComparison.OrdinalIgnoreCase)
            || actionKey.Equals("Ayar", StringComparison.OrdinalIgnoreCase)
        )
        {
            return PermissionUiKind.Button;
        }

        if (
            actionKey.Equals("Execute", StringComparison.OrdinalIgnoreCase)
            || actionKey.Equals("ClearTarget", StringComparison.OrdinalIgnoreCase)
        )
        {
            return PermissionUiKind.Action;
        }

        return PermissionUiKind.Action;
    }
}
