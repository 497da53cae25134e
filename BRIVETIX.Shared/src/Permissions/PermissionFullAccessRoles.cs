/*
 * Decides whether a signed-in user or a role name has full access. It first checks a fixed set of
 * built-in administrator names, then an extra set loaded at runtime through
 * SetAdditionalRoleNames. That extra set is a static, process-wide concurrent dictionary used as a
 * case-insensitive set; its byte values are ignored.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;

namespace BRIVETIX.Shared.Permissions;

public static class PermissionFullAccessRoles
{
    private static readonly ConcurrentDictionary<string, byte> AdditionalRoles =
        new(StringComparer.OrdinalIgnoreCase);

    public static void SetAdditionalRoleNames(IEnumerable<string>? names)
    {
        // Each call replaces the whole set, so passing null or an empty list removes every extra
        // role.
        AdditionalRoles.Clear();
        if (names == null) return;
        foreach (var n in names)
        {
            // Names are stored trimmed, blank entries are skipped, and names differing only in
            // case collapse into one.
            var t = n?.Trim();
            if (!string.IsNullOrEmpty(t))
                AdditionalRoles.TryAdd(t, 0);
        }
    }

    public static bool IsFullAccess(ClaimsPrincipal? user)
    {
        // An unauthenticated principal never has full access, even when it carries role claims.
        if (user == null || user.Identity?.IsAuthenticated != true) return false;
        foreach (var c in user.FindAll(ClaimTypes.Role))
        {
            if (string.IsNullOrWhiteSpace(c.Value)) continue;
            if (IsBuiltInFullAccess(c.Value)) return true;
            // The claim value is trimmed to match the trimmed names stored by
            // SetAdditionalRoleNames.
            if (AdditionalRoles.ContainsKey(c.Value.Trim())) return true;
        }

        return false;
    }

    /// <summary>
    /// Rol adı tam erişim mi (yönetici / sistem yöneticisi / ek tanımlı roller).
    /// </summary>
    public static bool IsFullAccessRoleName(string? roleName)
    {
        if (string.IsNullOrWhiteSpace(roleName)) return false;
        var trimmed = roleName.Trim();
        if (IsBuiltInFullAccess(trimmed)) return true;
        return AdditionalRoles.ContainsKey(trimmed);
    }

    private static bool IsBuiltInFullAccess(string? role)
    {
        if (string.IsNullOrWhiteSpace(role)) return false;
        var r = role.Trim();
        if (string.Equals(r, "Admin", StringComparison.OrdinalIgnoreCase)) return true;
        if (string.Equals(r, "SuperAdmin", StringComparison.OrdinalIgnoreCase)) return true;
        if (string.Equals(r, "Yonetici", StringComparison.OrdinalIgnoreCase)) return true;
        if (string.Equals(r, "Yönetici", StringComparison.OrdinalIgnoreCase)) return true;
        // Any role containing "sistem" plus "yönetici" or "yonetici", in any case, also counts.
        // For example "Sistem Yöneticisi" passes.
        if (r.Contains("sistem", StringComparison.OrdinalIgnoreCase) &&
            (r.Contains("yönetici", StringComparison.OrdinalIgnoreCase) || r.Contains("yonetici", StringComparison.OrdinalIgnoreCase)))
            return true;
        return false;
    }
}
