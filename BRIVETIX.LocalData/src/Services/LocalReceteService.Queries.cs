/*
 * Read-only lookups of locally stored prescriptions, each opening its own short-lived context from
 * LocalDbBootstrap and disposing it on return. GetByNo loads one record with its drugs and
 * diagnoses, GetRecent lists the newest by No, and Sorgula filters a recent window of records in
 * memory by owner name and e-prescription number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData.Services;

public sealed partial class LocalReceteService
{
    /// <summary>
    /// Numarasına göre reçeteyi ilaçları ve tanılarıyla birlikte döndürür.
    /// </summary>
    public LocalRecete? GetByNo(int no)
    {
        using var ctx = LocalDbBootstrap.CreateContext();

        return ctx.Recetes
            .Include(r => r.Ilaclar)
            .Include(r => r.TanilarListesi)
            .FirstOrDefault(r => r.No == no);
    }

    /// <summary>
    /// Son alınan reçeteleri döndürür (en güncel önce).
    /// </summary>
    public IReadOnlyList<LocalRecete> GetRecent(int take = 5)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        // Requests are kept between 1 and 50, so take 0 returns one record and take 100 returns
        // 50; only drugs are loaded, not diagnoses.
        var count = Math.Clamp(take, 1, 50);

        return ctx.Recetes
            .AsNoTracking()
            .Include(r => r.Ilaclar)
            .OrderByDescending(r => r.No)
            .Take(count)
            .ToList();
    }

    /// <summary>
    /// Ad-soyad ve/veya E-Reçete numarasına göre, büyük/küçük harf duyarsız olarak reçete arar.
    /// </summary>
    public IReadOnlyList<LocalRecete> Sorgula(string? adSoyad = null, string? eRecete = null, int take = 50)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        take = Math.Clamp(take, 1, 200);

        // The window holds twenty times the limit, at least 200 rows, newest first by Tarih or by
        // IlacTarihi when Tarih is null; take 50 gives 1000 rows, and records outside the window
        // are never matched.
        var query = ctx.Recetes.AsNoTracking();
        // Geniş bir aday havuzu alınır, eşleşenler bellekte süzülür.
        IEnumerable<LocalRecete> matched = query
            .OrderByDescending(r => r.Tarih ?? r.IlacTarihi)
            .Take(Math.Max(take * 20, 200))
            .ToList();

        // Both filters combine with AND, and once either is given the result is capped at 10.
        if (!string.IsNullOrWhiteSpace(eRecete))
        {
            var filter = eRecete.Trim();
            matched = matched
                .Where(r => Contains(r.EReceteNumara, filter));

            take = Math.Min(take, 10);
        }

        if (!string.IsNullOrWhiteSpace(adSoyad))
        {
            var filter = adSoyad.Trim();
            matched = matched
                .Where(r => Contains(r.SahipAdSoyad, filter));

            take = Math.Min(take, 10);
        }

        return [.. matched.Take(take)];
    }

    /// <summary>
    /// A null or empty field never matches; the test is a current-culture, case-insensitive
    /// substring search.
    /// </summary>
    private static bool Contains(string? source, string filter)
        => !string.IsNullOrEmpty(source)
           && source.Contains(filter, StringComparison.CurrentCultureIgnoreCase);
}
