/*
 * Stores crash reports in the local database and feeds their upload queue. Insert gives a report a
 * new GUID ClientCrashId when it has none, and does not add a second row for an id already stored.
 * GetPendingSync reads unsynced rows, oldest id first. The caller then reports each upload result
 * back through MarkSynced or MarkSyncFailure, matched by ClientCrashId. Each method opens and
 * disposes its own context, so calls share no state.
 */
using BRIVETIX.LocalData;
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData.Services;

/// <summary>
/// Lokal çökme kayıtları — insert ve senkron kuyruğu.
/// </summary>
public sealed class LocalCokmeRaporService
{
    public LocalCokmeRapor Insert(LocalCokmeRapor rapor)
    {
        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();

        if (string.IsNullOrWhiteSpace(rapor.ClientCrashId))
        {
            rapor.ClientCrashId = Guid.NewGuid().ToString();
        }

        // If the id is already stored, the given object is returned unsaved, so repeated inserts
        // of the same crash add no duplicate row.
        if (db.CokmeRaporlar.Any(x => x.ClientCrashId == rapor.ClientCrashId))
        {
            return rapor;
        }

        db.CokmeRaporlar.Add(rapor);
        db.SaveChanges();
        return rapor;
    }

    /// <summary>Merkeze gönderilmemiş kayıtlar (eskiden yeniye).</summary>
    public IReadOnlyList<LocalCokmeRapor> GetPendingSync(int take = 40)
    {
        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        // Ordering by Id keeps uploads oldest-first, and take caps the batch size at 40 rows by
        // default.
        return db.CokmeRaporlar.AsNoTracking()
            .Where(x => !x.Synced)
            .OrderBy(x => x.Id)
            .Take(take)
            .ToList();
    }

    public void MarkSynced(IEnumerable<string> clientCrashIds)
    {
        // Blank and duplicate ids are dropped, and an empty list returns before any context is
        // opened. Ids with no matching row are simply not updated.
        List<string> ids = clientCrashIds.Where(c => !string.IsNullOrWhiteSpace(c)).Distinct().ToList();
        if (ids.Count == 0)
        {
            return;
        }

        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        DateTime now = DateTime.UtcNow;
        foreach (LocalCokmeRapor r in db.CokmeRaporlar.Where(x => ids.Contains(x.ClientCrashId)))
        {
            r.Synced = true;
            r.SyncedAtUtc = now;
            // Clearing LastSyncError means a row that failed earlier no longer carries that
            // failure once it is synced.
            r.LastSyncError = null;
        }

        db.SaveChanges();
    }

    public void MarkSyncFailure(IEnumerable<string> clientCrashIds, string error)
    {
        List<string> ids = clientCrashIds.Where(c => !string.IsNullOrWhiteSpace(c)).Distinct().ToList();
        if (ids.Count == 0)
        {
            return;
        }

        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        foreach (LocalCokmeRapor r in db.CokmeRaporlar.Where(x => ids.Contains(x.ClientCrashId)))
        {
            r.SyncAttemptCount++;
            // Error text is cut to its first 500 characters, so a 620-character message stores
            // 500. Synced stays false, so the row keeps appearing in GetPendingSync.
            r.LastSyncError = error.Length > 500 ? error[..500] : error;
        }

        db.SaveChanges();
    }
}
