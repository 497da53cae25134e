/*
 * Reads and writes key-value preference rows in the local database, with one row per trimmed key.
 * Get and GetUpdatedAt return null for a blank or unknown key. Set rejects a blank key with
 * ArgumentException. Otherwise Set updates the existing row or adds one, stamping UpdatedAt with
 * the current UTC time. Each call uses its own short-lived context.
 */
using BRIVETIX.LocalData;
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData.Services;

/// <summary>
/// Pano / ortam tercihleri okuma-yazma.
/// </summary>
public sealed class LocalDashboardPrefsService
{
    /// <summary>
    /// These are key names that callers can pass to Get, GetUpdatedAt and Set.
    /// </summary>
    public const string ScopeBuCihaz = "ScopeBuCihaz";
    public const string HizliEtiketSlotlari = "HizliEtiketSlotlari";

    public string? Get(string key)
    {
        if (string.IsNullOrWhiteSpace(key))
        {
            return null;
        }

        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        // Keys are trimmed before matching, so " ScopeBuCihaz " finds the row that Set stored as
        // "ScopeBuCihaz".
        return db.DashboardPrefs.AsNoTracking()
            .Where(p => p.Key == key.Trim())
            .Select(p => p.Value)
            .FirstOrDefault();
    }

    public DateTime? GetUpdatedAt(string key)
    {
        if (string.IsNullOrWhiteSpace(key))
        {
            return null;
        }

        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        LocalDashboardPrefs? row = db.DashboardPrefs.AsNoTracking().FirstOrDefault(p => p.Key == key.Trim());
        return row == null ? null : row.UpdatedAt;
    }

    public void Set(string key, string? value)
    {
        if (string.IsNullOrWhiteSpace(key))
        {
            throw new ArgumentException("Anahtar gerekli.", nameof(key));
        }

        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        DateTime now = DateTime.UtcNow;

        // This lookup is tracked, unlike the reads above, so SaveChanges writes the edits to Value
        // and UpdatedAt. A null value is stored as null and does not remove the row.
        LocalDashboardPrefs? row = db.DashboardPrefs.FirstOrDefault(p => p.Key == key.Trim());
        if (row is null)
        {
            db.DashboardPrefs.Add(new LocalDashboardPrefs
            {
                Key = key.Trim(),
                Value = value,
                UpdatedAt = now,
            });
        }
        else
        {
            row.Value = value;
            row.UpdatedAt = now;
        }

        db.SaveChanges();
    }
}
