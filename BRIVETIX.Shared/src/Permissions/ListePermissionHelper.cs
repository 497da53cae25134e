/*
 * Decides whether a caller may search and filter a list module (the Ara permission), and when not,
 * blanks the search text and filters. CanAra checks, in order, a full-access role, then the
 * explicit permission list, then "permission" claims on the principal. The Sanitize methods return
 * values for the caller to use, while the Strip methods clear request fields in place. Permission
 * codes are found by reflection on PermissionConstants fields, falling back to a dotted code.
 */
using System.Reflection;
using System.Security.Claims;
using BRIVETIX.Shared.Models.Requests;

namespace BRIVETIX.Shared.Permissions;

public static class ListePermissionHelper
{
    /// <summary>
    /// An empty or null list is skipped, so the decision then rests on the user's claims. A null
    /// user with no matching list entry is refused.
    /// </summary>
    public static bool CanAra(ClaimsPrincipal? user, IReadOnlyList<string>? permissions, string permissionModule)
    {
        if (user is not null && PermissionFullAccessRoles.IsFullAccess(user))
            return true;

        if (permissions is { Count: > 0 } &&
            HasPermissionInList(permissions, permissionModule, "Ara"))
            return true;

        return user is not null &&
               HasPermissionClaim(user, permissionModule, "Ara");
    }

    public static string? SanitizeSearch(
        ClaimsPrincipal? user,
        IReadOnlyList<string>? permissions,
        string permissionModule,
        string? search)
    {
        if (!CanAra(user, permissions, permissionModule))
            return null;

        // Whitespace-only search text becomes null, and other text is trimmed.
        return string.IsNullOrWhiteSpace(search) ? null : search.Trim();
    }

    public static PanelListeFilters SanitizeFilters(
        ClaimsPrincipal? user,
        IReadOnlyList<string>? permissions,
        string permissionModule,
        PanelListeFilters? filters)
    {
        // Null filters are replaced with an empty instance, so callers never receive null.
        if (CanAra(user, permissions, permissionModule))
            return filters ?? new PanelListeFilters();

        return ClearedFilters();
    }

    public static void StripFirmaListeRequest(
        ClaimsPrincipal? user,
        IReadOnlyList<string>? permissions,
        FirmaListeRequest request)
    {
        // Firma lists always use the Firma module's Ara permission, whatever module the caller is
        // in.
        if (CanAra(user, permissions, "Firma"))
            return;

        request.Search = null;
        request.FilterQuick = null;
        request.FilterAd = null;
        request.FilterKisiAd = null;
        request.FilterKisiSoyad = null;
        request.FilterCepTelefon = null;
        request.FilterIl = null;
        request.FilterIlce = null;
        request.FilterAdres = null;
        request.FilterTarihFrom = null;
        request.FilterTarihTo = null;
    }

    public static void StripTanimlamaListeRequest(
        ClaimsPrincipal? user,
        IReadOnlyList<string>? permissions,
        string permissionModule,
        TanimlamaListeRequestBase request)
    {
        if (CanAra(user, permissions, permissionModule))
            return;

        request.Search = null;
        request.Filters = ClearedFilters();
    }

    public static void StripContentListeRequest(
        ClaimsPrincipal? user,
        IReadOnlyList<string>? permissions,
        string permissionModule,
        PanelContentListeRequestBase request)
    {
        if (CanAra(user, permissions, permissionModule))
            return;

        request.Search = null;
        request.Filters = ClearedFilters();
    }

    public static void StripVademecumQueryFilters(
        ClaimsPrincipal? user,
        IReadOnlyList<string>? permissions,
        ref int? ilNo,
        ref int? ilceNo,
        ref string? search,
        ref string? hataTipi)
    {
        // The Vademecum query filters are also governed by the Firma module's Ara permission.
        if (CanAra(user, permissions, "Firma"))
            return;

        ilNo = null;
        ilceNo = null;
        search = null;
        hataTipi = null;
    }

    /// <summary>
    /// Returns a new instance on each call, so requests never share a filters object.
    /// </summary>
    public static PanelListeFilters ClearedFilters() => new();

    /// <summary>
    /// Example: module Firma with suffix Ara looks for a public static field Firma_Ara and uses its
    /// string value. If the field is missing or not a string, the result is "Firma.Ara".
    /// </summary>
    public static string ResolvePermissionCode(string module, string suffix)
    {
        var fieldName = $"{module}_{suffix}";
        var field = typeof(PermissionConstants).GetField(fieldName, BindingFlags.Public | BindingFlags.Static);
        if (field?.GetValue(null) is string code)
            return code;

        return $"{module}.{suffix}";
    }

    private static bool HasPermissionClaim(ClaimsPrincipal user, string module, string suffix)
    {
        var code = ResolvePermissionCode(module, suffix);
        // Matches claims of type "permission" against the resolved code, ignoring case.
        return user.FindAll("permission")
            .Any(c => string.Equals(c.Value, code, StringComparison.OrdinalIgnoreCase));
    }

    private static bool HasPermissionInList(IReadOnlyList<string> permissions, string module, string suffix)
    {
        var code = ResolvePermissionCode(module, suffix);
        return PermissionConstants.ListContainsPermission(permissions, code);
    }
}
