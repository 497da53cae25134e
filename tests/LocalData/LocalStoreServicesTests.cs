/*
 * Each test uses a fresh local database and drives one local store service. It checks saving and
 * reading rows with their children, and each sync queue's rule that a row leaves on success or
 * after too many failures. Other tests cover sequence numbering and edit history for
 * later-delivery drafts, label records, idempotent inserts keyed by client ids, the cached firm
 * summary, and per-key dashboard preferences that are overwritten on each set.
 */
using BRIVETIX.LocalData.Entities;
using BRIVETIX.LocalData.Services;
using Xunit;

namespace BRIVETIX.Tests.LocalData;

public sealed class LocalStoreServicesTests : LocalDbTestBase
{
    [Fact]
    public void EldenSatis_is_saved_with_drugs_and_leaves_queue_on_success_or_after_max_failures()
    {
        var svc = new LocalEldenSatisService();
        int a = svc.Save(new LocalEldenSatis { ToplamTutar = 10m }, [new LocalEldenSatisIlac { Barkod = "1" }]).No;
        // A sale with no drugs is still saved and gets its own number.
        int b = svc.Save(new LocalEldenSatis(), []).No;

        Assert.Equal("1", Assert.Single(svc.GetByNo(a)!.Ilaclar).Barkod);
        svc.MarkSendSuccess(a, 900);
        svc.MarkSendFailure(b, "timeout");

        Assert.Equal(900, svc.GetByNo(a)!.SunucuEldenSatisNo);
        // b failed once, so it is pending under a limit of 2 but not under 1. a was sent and is
        // never pending.
        Assert.Equal(b, Assert.Single(svc.GetPendingForSync(maxAttempts: 2)).No);
        Assert.Empty(svc.GetPendingForSync(maxAttempts: 1));
    }

    [Fact]
    public void SonraTeslim_draft_edit_deliver_delete_and_next_sequence()
    {
        var svc = new LocalSonraTeslimService();
        // With no drafts in the database, the first sequence number is 1.
        Assert.Equal(1, svc.GetNextSequence());

        var saved = svc.SaveDraft(new LocalSonraTeslim { HastaAdSoyad = "Ali", PrintCopyCount = 0 },
            [new LocalSonraTeslimIlac { DrugTitle = "A", Quantity = 1 }], "Kayıt Oluşturuldu");
        // Saving with an existing Id edits that draft. The drugs B and C replace A, and the new
        // history entry becomes the only latest one.
        var edited = svc.SaveDraft(new LocalSonraTeslim { Id = saved.Id, HastaAdSoyad = "Ali V" },
            [new LocalSonraTeslimIlac { DrugTitle = "B" }, new LocalSonraTeslimIlac { DrugTitle = "C" }], "Kayıt Düzenlendi");

        Assert.Equal(1, saved.SequenceNumber);
        Assert.Equal(1, saved.PrintCopyCount);
        Assert.Equal(["B", "C"], edited.Ilaclar.OrderBy(i => i.SortOrder).Select(i => i.DrugTitle));
        Assert.Equal("Kayıt Düzenlendi", Assert.Single(edited.History, h => h.IsLatest).Title);
        Assert.Equal(2, svc.GetNextSequence());

        svc.Deliver(saved.Id);
        Assert.Empty(svc.GetPending());
        Assert.Single(svc.GetDelivered());
        // A delivered record can no longer be edited as a draft, so SaveDraft throws.
        Assert.Throws<InvalidOperationException>(() => svc.SaveDraft(new LocalSonraTeslim { Id = saved.Id }, [], "x"));

        svc.Delete([saved.Id]);
        Assert.Null(svc.GetById(saved.Id));
        // After the delete, the next number falls back to 1, so the sequence follows the rows that
        // are left.
        Assert.Equal(1, svc.GetNextSequence());
    }

    [Fact]
    public void EtiketKayit_save_list_search_update_and_delete()
    {
        var svc = new LocalEtiketKayitService();
        // Ad is stored trimmed as "Ateş", and FontSize defaults to 12.
        var row = svc.Save(new LocalEtiketKayit { EtiketTuru = "Serbest", Ad = " Ateş ", Subtitle = "Çocuk" });
        svc.Save(new LocalEtiketKayit { EtiketTuru = "Diger", Ad = "B" });

        Assert.Equal("Ateş", row.Ad);
        Assert.Equal(12, row.FontSize);
        Assert.Single(svc.ListByTur("Serbest"));
        // "çocuk" finds the subtitle "Çocuk", so the search ignores case and also looks at
        // Subtitle.
        Assert.Single(svc.ListByTur("Serbest", "çocuk"));
        Assert.Empty(svc.ListByTur("Serbest", "yok"));

        // Saving with an existing Id updates the row in place.
        svc.Save(new LocalEtiketKayit { Id = row.Id, EtiketTuru = "Serbest", Ad = "Öksürük" });
        Assert.Equal("Öksürük", svc.GetById(row.Id)!.Ad);
        // An Ad that is only whitespace is rejected with ArgumentException.
        Assert.Throws<ArgumentException>(() => svc.Save(new LocalEtiketKayit { EtiketTuru = "Serbest", Ad = " " }));
        // The repeated id is deleted once, so the count is 1.
        Assert.Equal(1, svc.DeleteMany([row.Id, row.Id]));
        Assert.Null(svc.GetById(row.Id));
    }

    [Fact]
    public void RaporOlay_insert_is_idempotent_queues_syncs_queries_and_caches_firm_summary()
    {
        var svc = new LocalRaporOlayService();
        var t = new DateTime(2025, 1, 10, 0, 0, 0, DateTimeKind.Utc);
        svc.Insert(new LocalRaporOlay { ClientEventId = "e1", EventType = "Print", OccurredAtUtc = t });
        // The repeated ClientEventId "e1" adds no second row. An event without an id gets a
        // generated one, which is returned and read here.
        svc.Insert(new LocalRaporOlay { ClientEventId = "e1", EventType = "Print", OccurredAtUtc = t });
        string e2 = svc.Insert(new LocalRaporOlay { EventType = "Scan", OccurredAtUtc = t.AddDays(1) }).ClientEventId;

        Assert.Equal(2, svc.GetPendingSync().Count);
        // The failure raises e2's attempt count to 1 and keeps its error text, while the synced
        // "e1" leaves the queue.
        svc.MarkSyncFailure([e2], "down");
        svc.MarkSynced(["e1"]);
        var pending = Assert.Single(svc.GetPendingSync());
        Assert.Equal((e2, 1, "down"), (pending.ClientEventId, pending.SyncAttemptCount, pending.LastSyncError));
        // The query runs over a time range and an event type: e2 is "Scan", so only e1 matches.
        Assert.Equal("e1", Assert.Single(svc.Query(t, t.AddDays(2), "Print")).ClientEventId);

        svc.UpsertOzet(7, "{\"a\":1}", t, t, t);
        // A second summary for firm 7 overwrites the first. Firm 8 has none, so GetOzet returns
        // null.
        svc.UpsertOzet(7, "{\"a\":2}", t, t, t);
        Assert.Equal("{\"a\":2}", svc.GetOzet(7)!.JsonPayload);
        Assert.Null(svc.GetOzet(8));
    }

    [Fact]
    public void CokmeRapor_insert_is_idempotent_and_queue_follows_sync_results()
    {
        var svc = new LocalCokmeRaporService();
        svc.Insert(new LocalCokmeRapor { ClientCrashId = "c1" });
        // As with events, the repeated crash id is ignored and the missing id is generated.
        svc.Insert(new LocalCokmeRapor { ClientCrashId = "c1" });
        string c2 = svc.Insert(new LocalCokmeRapor()).ClientCrashId;

        Assert.Equal(2, svc.GetPendingSync().Count);
        svc.MarkSynced(["c1"]);
        svc.MarkSyncFailure([c2], "500");
        var pending = Assert.Single(svc.GetPendingSync());
        Assert.Equal((c2, 1), (pending.ClientCrashId, pending.SyncAttemptCount));
    }

    [Fact]
    public void DashboardPrefs_set_then_overwrite_and_get()
    {
        var svc = new LocalDashboardPrefsService();
        svc.Set(LocalDashboardPrefsService.ScopeBuCihaz, "1");
        // Setting the same key twice overwrites the value and records an update time.
        svc.Set(LocalDashboardPrefsService.ScopeBuCihaz, "2");

        Assert.Equal("2", svc.Get(LocalDashboardPrefsService.ScopeBuCihaz));
        Assert.NotNull(svc.GetUpdatedAt(LocalDashboardPrefsService.ScopeBuCihaz));
        Assert.Null(svc.Get("yok"));
    }

    [Fact]
    public void DashboardPrefs_key_with_surrounding_spaces_is_overwritten_and_found()
    {
        var svc = new LocalDashboardPrefsService();
        // A key with surrounding spaces is overwritten on the second set and found again when read
        // with the same spaces.
        svc.Set(" k ", "1");
        svc.Set(" k ", "2");

        Assert.Equal("2", svc.Get(" k "));
    }
}
