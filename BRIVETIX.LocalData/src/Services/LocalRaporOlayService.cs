/*
 * Keeps locally recorded report events and a per-firm summary cache in the local database, opening
 * a fresh context from LocalDbBootstrap on every call so no state is shared between methods.
 * Events enter through Insert, are read in Id order by GetPendingSync, and are then flagged by
 * ClientEventId through MarkSynced or MarkSyncFailure, which is the order a sync loop follows.
 * Query reads events by time range, and UpsertOzet and GetOzet write and read the summary row for
 * a firm number.
 */
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData.Services;

public sealed class LocalRaporOlayService
{
    /// <summary>
    /// Aynı ClientEventId varsa tekrar insert etmez (idempotent).
    /// </summary>
    public LocalRaporOlay Insert(LocalRaporOlay olay)
    {
        using var ctx = LocalDbBootstrap.CreateContext();

        if (string.IsNullOrWhiteSpace(olay.ClientEventId))
        {
            // A blank id is replaced by a new 32-hex-digit GUID, and it is written back onto the
            // caller's object.
            olay.ClientEventId = Guid.NewGuid().ToString("N");
        }

        var mevcut = ctx.RaporOlaylar.FirstOrDefault(o => o.ClientEventId == olay.ClientEventId);
        // The stored row is returned instead of the caller's object, so a retry with the same id
        // gets back the values first saved.
        if (mevcut != null) return mevcut;

        ctx.RaporOlaylar.Add(olay);
        ctx.SaveChanges();
        return olay;
    }

    /// <summary>Sync edilmemiş kayıtları sırayla getirir (en eskilerden).</summary>
    public IReadOnlyList<LocalRaporOlay> GetPendingSync(int take = 100)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        return ctx.RaporOlaylar
            .AsNoTracking()
            .Where(o => !o.Synced)
            .OrderBy(o => o.Id)
            .Take(take)
            .ToList();
    }

    /// <summary>Başarılı gönderim sonrası kayıtları işaretlemek için.</summary>
    public void MarkSynced(IEnumerable<string> clientEventIds)
    {
        // Blank ids are dropped and duplicates merged, and an empty list returns before any
        // context is opened; ids with no matching row are skipped.
        var ids = clientEventIds.Where(c => !string.IsNullOrWhiteSpace(c)).Distinct().ToList();
        if (ids.Count == 0) return;

        using var ctx = LocalDbBootstrap.CreateContext();
        // Every row in the batch gets the same timestamp.
        var now = DateTime.UtcNow;
        var rows = ctx.RaporOlaylar.Where(o => ids.Contains(o.ClientEventId)).ToList();
        foreach (var r in rows)
        {
            r.Synced = true;
            r.SyncedAtUtc = now;
            r.LastSyncError = null;
        }
        ctx.SaveChanges();
    }

    public void MarkSyncFailure(IEnumerable<string> clientEventIds, string error)
    {
        var ids = clientEventIds.Where(c => !string.IsNullOrWhiteSpace(c)).Distinct().ToList();
        if (ids.Count == 0) return;

        using var ctx = LocalDbBootstrap.CreateContext();
        var rows = ctx.RaporOlaylar.Where(o => ids.Contains(o.ClientEventId)).ToList();
        foreach (var r in rows)
        {
            // Failed rows stay unsynced, so GetPendingSync returns them again; the counter grows
            // on each failure.
            r.SyncAttemptCount++;
            // Long messages are cut to their first 500 characters, so a 620-character error is
            // stored as 500.
            r.LastSyncError = error.Length > 500 ? error[..500] : error;
        }
        ctx.SaveChanges();
    }

    /// <summary>Tarih aralığındaki (yerelde) tüm olaylar.</summary>
    public IReadOnlyList<LocalRaporOlay> Query(DateTime startUtc, DateTime endUtc, string? eventType = null)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        IQueryable<LocalRaporOlay> q = ctx.RaporOlaylar
            .AsNoTracking()
            .Where(o => o.OccurredAtUtc >= startUtc && o.OccurredAtUtc <= endUtc);

        if (!string.IsNullOrWhiteSpace(eventType))
            q = q.Where(o => o.EventType == eventType);

        // Results come newest first, the reverse of GetPendingSync.
        return q.OrderByDescending(o => o.OccurredAtUtc).ToList();
    }

    // -------------------------------------------------------------
    //  Firma Özet Cache
    // -------------------------------------------------------------
    public void UpsertOzet(int firmaNo, string json, DateTime updatedAtUtc, DateTime rangeStart, DateTime rangeEnd)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        var mevcut = ctx.RaporOzetFirmalar.FirstOrDefault(o => o.FirmaNo == firmaNo);
        if (mevcut == null)
        {
            // The first call for a firm creates its row, and later calls overwrite all four
            // fields.
            mevcut = new LocalRaporOzetFirma { FirmaNo = firmaNo };
            ctx.RaporOzetFirmalar.Add(mevcut);
        }
        mevcut.JsonPayload = json;
        mevcut.UpdatedAtUtc = updatedAtUtc;
        mevcut.RangeStartUtc = rangeStart;
        mevcut.RangeEndUtc = rangeEnd;
        ctx.SaveChanges();
    }

    public LocalRaporOzetFirma? GetOzet(int firmaNo)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        return ctx.RaporOzetFirmalar.AsNoTracking().FirstOrDefault(o => o.FirmaNo == firmaNo);
    }
}
