/*
 * Manages saved label records grouped by EtiketTuru: listing with an optional text search,
 * fetching one, inserting or updating, and bulk deleting. Each call opens and disposes its own
 * context, and reads use AsNoTracking, so edits to returned objects persist only through Save.
 */
using App.Strings;
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData.Services;

public sealed class LocalEtiketKayitService
{
    public IReadOnlyList<LocalEtiketKayit> ListByTur(string etiketTuru, string? search = null)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        // All rows of the type are loaded, newest CreatedAt first with Id breaking ties, before
        // any search filter runs.
        var q = ctx.EtiketKayitlar
            .AsNoTracking()
            .Where(x => x.EtiketTuru == etiketTuru)
            .OrderByDescending(x => x.CreatedAt)
            .ThenByDescending(x => x.Id)
            .ToList();

        if (string.IsNullOrWhiteSpace(search))
            return q;

        // The trimmed term is matched in memory, culture-aware and ignoring case, against Ad or
        // Subtitle; a null field never matches, so "ab" finds Ad "ABC" but not a row whose Ad and
        // Subtitle are both null.
        var s = search.Trim();
        return q
            .Where(x => (x.Ad?.Contains(s, StringComparison.CurrentCultureIgnoreCase) ?? false)
                        || (x.Subtitle?.Contains(s, StringComparison.CurrentCultureIgnoreCase) ?? false))
            .ToList();
    }

    public LocalEtiketKayit? GetById(int id)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        return ctx.EtiketKayitlar.AsNoTracking().FirstOrDefault(x => x.Id == id);
    }

    /// <summary>Yeni kayıtta <see cref="LocalEtiketKayit.Id"/> 0 olmalı; güncellemede dolu.</summary>
    public LocalEtiketKayit Save(LocalEtiketKayit draft)
    {
        if (string.IsNullOrWhiteSpace(draft.EtiketTuru))
            throw new ArgumentException("EtiketTuru zorunludur.", StringPool.GetText126());
        if (string.IsNullOrWhiteSpace(draft.Ad))
            throw new ArgumentException("Ad zorunludur.", StringPool.GetText126());

        using var ctx = LocalDbBootstrap.CreateContext();
        var now = DateTime.Now;

        // A non-positive Id means insert: a fresh entity gets the trimmed type and Ad, FontSize 12
        // if the draft's is 0 or less, and at least one print copy, and it is returned with its
        // generated Id instead of the draft.
        if (draft.Id <= 0)
        {
            var row = new LocalEtiketKayit
            {
                EtiketTuru = draft.EtiketTuru.Trim(),
                Ad = draft.Ad.Trim(),
                Subtitle = draft.Subtitle,
                TemplateId = draft.TemplateId,
                DesignJson = draft.DesignJson,
                ContentXaml = draft.ContentXaml,
                ContentXamlSecondary = draft.ContentXamlSecondary,
                FontFamily = draft.FontFamily,
                FontSize = draft.FontSize > 0 ? draft.FontSize : 12,
                TextAlignment = draft.TextAlignment,
                PrintCopyCount = Math.Max(1, draft.PrintCopyCount),
                CreatedAt = now,
                UpdatedAt = now,
            };
            ctx.EtiketKayitlar.Add(row);
            ctx.SaveChanges();
            return row;
        }

        // Updates never change EtiketTuru, and a missing Id throws instead of inserting.
        var existing = ctx.EtiketKayitlar.FirstOrDefault(x => x.Id == draft.Id)
                       ?? throw new InvalidOperationException("Kayıt bulunamadı.");
        existing.Ad = draft.Ad.Trim();
        existing.Subtitle = draft.Subtitle;
        existing.TemplateId = draft.TemplateId;
        existing.DesignJson = draft.DesignJson;
        existing.ContentXaml = draft.ContentXaml;
        existing.ContentXamlSecondary = draft.ContentXamlSecondary;
        existing.FontFamily = draft.FontFamily;
        // A non-positive size keeps the stored one; a copy count of 0 becomes 1.
        existing.FontSize = draft.FontSize > 0 ? draft.FontSize : existing.FontSize;
        existing.TextAlignment = draft.TextAlignment;
        existing.PrintCopyCount = Math.Max(1, draft.PrintCopyCount);
        existing.UpdatedAt = now;
        ctx.SaveChanges();
        return existing;
    }

    public int DeleteMany(IEnumerable<int> ids)
    {
        // Duplicates are dropped and ids with no row are skipped, so ids {3, 3, 9} with only 3
        // stored delete one row and return 1.
        var idList = ids.Distinct().ToList();
        if (idList.Count == 0)
            return 0;
        using var ctx = LocalDbBootstrap.CreateContext();
        var rows = ctx.EtiketKayitlar
            .Where(x => idList.Contains(x.Id))
            .ToList();
        if (rows.Count == 0)
            return 0;
        ctx.EtiketKayitlar.RemoveRange(rows);
        ctx.SaveChanges();
        return rows.Count;
    }
}
