/*
 * Stores LocalSonraTeslim records, with their Ilaclar lines and History entries, in a local EF
 * Core database. Every public method opens its own context from LocalDbBootstrap.CreateContext and
 * disposes it before returning, so callers get detached objects. Reads go through Query, which
 * loads both child collections without change tracking. SaveDraft and Deliver each clear IsLatest
 * on earlier history, append one new latest entry, save, and then reload the record through
 * GetById.
 */
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData.Services;

public sealed class LocalSonraTeslimService
{
    public IReadOnlyList<LocalSonraTeslim> GetPending()
    {
        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        // Pending means IsDelivered is false, and the newest UpdatedAt comes first.
        return Query(db)
            .Where(x => !x.IsDelivered)
            .OrderByDescending(x => x.UpdatedAt)
            .ToList();
    }

    public IReadOnlyList<LocalSonraTeslim> GetDelivered()
    {
        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        return Query(db)
            .Where(x => x.IsDelivered)
            .OrderByDescending(x => x.UpdatedAt)
            .ToList();
    }

    public LocalSonraTeslim? GetById(int id)
    {
        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        // Returns null when no record has this Id.
        return Query(db).FirstOrDefault(x => x.Id == id);
    }

    public LocalSonraTeslim? GetBySequence(int sequenceNumber)
    {
        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        return Query(db).FirstOrDefault(x => x.SequenceNumber == sequenceNumber);
    }

    public int GetNextSequence()
    {
        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        // The cast to int? makes Max return null on an empty table instead of throwing, so the
        // first number is 1. With existing numbers 3 and 7, the result is 8.
        int max = db.SonraTeslimler.Select(x => (int?)x.SequenceNumber).Max() ?? 0;
        // This is only a preview, because SaveDraft computes its own number in a separate context.
        return max + 1;
    }

    public LocalSonraTeslim SaveDraft(
        LocalSonraTeslim draft,
        IReadOnlyList<LocalSonraTeslimIlac> ilaclar,
        string historyTitle)
    {
        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        DateTime now = DateTime.Now;
        LocalSonraTeslim entity;
        // An Id of zero or less marks a new record.
        if (draft.Id <= 0)
        {
            entity = new LocalSonraTeslim
            {
                SequenceNumber = GetNextSequenceInternal(db),
                ReceteNo = draft.ReceteNo,
                HastaAdSoyad = draft.HastaAdSoyad,
                Telefon = draft.Telefon,
                KalanTutar = draft.KalanTutar,
                ListSubtitle = draft.ListSubtitle,
                IsDelivered = false,
                PrintCopyCount = Math.Max(1, draft.PrintCopyCount),
                CreatedAt = now,
                UpdatedAt = now
            };
            db.SonraTeslimler.Add(entity);
            // This first save gives the entity its Id before the child rows below copy it into
            // SonraTeslimId.
            db.SaveChanges();
        }
        else
        {
            // The record is loaded with change tracking and with its children, so the lines can be
            // replaced and the history updated.
            entity = db.SonraTeslimler
                          .Include(x => x.Ilaclar)
                          .Include(x => x.History)
                          .FirstOrDefault(x => x.Id == draft.Id)
                      ?? throw new InvalidOperationException("Kayıt bulunamadı.");

            // Delivered records cannot be edited, and the call throws instead.
            if (entity.IsDelivered)
            {
                throw new InvalidOperationException("Teslim edilmiş sonra kaydı düzenlenemez.");
            }

            entity.ReceteNo = draft.ReceteNo;
            entity.HastaAdSoyad = draft.HastaAdSoyad;
            entity.Telefon = draft.Telefon;
            entity.KalanTutar = draft.KalanTutar;
            entity.ListSubtitle = draft.ListSubtitle;
            entity.PrintCopyCount = Math.Max(1, draft.PrintCopyCount);
            entity.UpdatedAt = now;

            // Existing drug lines are deleted and rebuilt from ilaclar rather than merged.
            db.SonraTeslimIlaclar.RemoveRange(entity.Ilaclar);
            entity.Ilaclar.Clear();
        }

        // SortOrder follows the input order starting at 0, so three items get 0, 1 and 2. An empty
        // list leaves the record with no lines.
        int sortOrder = 0;
        foreach (LocalSonraTeslimIlac ilac in ilaclar)
        {
            entity.Ilaclar.Add(new LocalSonraTeslimIlac
            {
                SonraTeslimId = entity.Id,
                DrugTitle = ilac.DrugTitle,
                Quantity = ilac.Quantity,
                SourceDrugKey = ilac.SourceDrugKey,
                SortOrder = sortOrder++
            });
        }

        // After this loop, the entry added below is the only loaded history item with IsLatest
        // set.
        foreach (LocalSonraTeslimHistory item in entity.History)
        {
            item.IsLatest = false;
        }

        entity.History.Add(new LocalSonraTeslimHistory
        {
            SonraTeslimId = entity.Id,
            Title = historyTitle,
            Timestamp = now,
            IsLatest = true
        });

        db.SaveChanges();
        // The record is re-read in a fresh untracked context. The ! is there because the row was
        // just saved.
        return GetById(entity.Id)!;
    }

    public LocalSonraTeslim Deliver(int id)
    {
        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        LocalSonraTeslim entity = db.SonraTeslimler
                                      .Include(x => x.Ilaclar)
                                      .Include(x => x.History)
                                      .FirstOrDefault(x => x.Id == id)
                                  ?? throw new InvalidOperationException("Kayıt bulunamadı.");

        // A repeat call returns the record unchanged and adds no history entry.
        if (entity.IsDelivered)
        {
            return entity;
        }

        DateTime now = DateTime.Now;
        entity.IsDelivered = true;
        entity.UpdatedAt = now;

        // This follows the same latest-entry rule as SaveDraft.
        foreach (LocalSonraTeslimHistory item in entity.History)
        {
            item.IsLatest = false;
        }

        entity.History.Add(new LocalSonraTeslimHistory
        {
            SonraTeslimId = entity.Id,
            Title = "ÜRÜNLER TESLİM EDİLDİ",
            Timestamp = now,
            IsLatest = true
        });

        db.SaveChanges();
        return GetById(entity.Id)!;
    }

    public void Delete(IEnumerable<int> ids)
    {
        // Duplicate ids are collapsed, and an empty input returns before any context is opened.
        List<int> idList = ids.Distinct().ToList();
        if (idList.Count == 0)
        {
            return;
        }

        using BrivetixLocalDbContext db = LocalDbBootstrap.CreateContext();
        // Ids that match no record are ignored.
        List<LocalSonraTeslim> items = db.SonraTeslimler
            .Include(x => x.Ilaclar)
            .Include(x => x.History)
            .Where(x => idList.Contains(x.Id))
            .ToList();

        // History and drug rows are removed explicitly together with their parents in a single
        // SaveChanges.
        db.SonraTeslimHistory.RemoveRange(items.SelectMany(x => x.History));
        db.SonraTeslimIlaclar.RemoveRange(items.SelectMany(x => x.Ilaclar));
        db.SonraTeslimler.RemoveRange(items);
        db.SaveChanges();
    }

    /// <summary>
    /// Results are not tracked, so editing them changes nothing in the database. The write methods
    /// load their own tracked copies.
    /// </summary>
    private static IQueryable<LocalSonraTeslim> Query(BrivetixLocalDbContext db)
    {
        return db.SonraTeslimler
            .AsNoTracking()
            .Include(x => x.Ilaclar)
            .Include(x => x.History);
    }

    /// <summary>
    /// This is the same max-plus-one rule as GetNextSequence, but it runs on the caller's context.
    /// </summary>
    private static int GetNextSequenceInternal(BrivetixLocalDbContext db)
    {
        int max = db.SonraTeslimler.Select(x => (int?)x.SequenceNumber).Max() ?? 0;
        return max + 1;
    }
}
