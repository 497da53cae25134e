/*
 * Handles the queue for sending to the server: GetPendingForSync selects records not yet sent, and
 * the caller reports each outcome through MarkSendSuccess or MarkSendFailure, which reload the
 * record by local No in a fresh context and save it.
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
    /// Sunucuya gönderilmeyi bekleyen reçeteleri döndürür.
    /// </summary>
    public IReadOnlyList<LocalRecete> GetPendingForSync(
        DateTime? tarihFiltresi, int maxAttempts, int take = 50)
    {
        using var ctx = LocalDbBootstrap.CreateContext();

        // A record is pending when its sent flag is false or null and its attempt count, with null
        // read as 0, is below maxAttempts; with 3, counts 0 to 2 qualify.
        var query = ctx.Recetes
            .Include(r => r.Ilaclar)
            .Include(r => r.TanilarListesi)
            .Where(r => r.SunucuyaGonderilmeDurum != true)
            .Where(r =>
                (r.SunucuyaGonderilmeDenemesi ?? 0) < maxAttempts);

        // The cutoff is exclusive and uses IlacTarihi, falling back to Tarih.
        if (tarihFiltresi is not null)
            query = query.Where(r =>
                (r.IlacTarihi ?? r.Tarih) > tarihFiltresi.Value);

        return
        [
            .. query
                .OrderBy(r => r.Tarih)
                .Take(take),
        ];
    }

    public void MarkSendSuccess(int localNo, int sunucuReceteNo)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        var rec = ctx.Recetes.FirstOrDefault(r => r.No == localNo);
        if (rec is null) return;

        // A missing record is ignored without error, and the attempt count is left unchanged.
        rec.SunucuyaGonderilmeDurum = true;
        rec.SunucuyaGonderilmeTarih = DateTime.Now;
        rec.SunucuyaGonderilmeHataMesaji = null;
        rec.SunucuReceteNo = sunucuReceteNo;
        ctx.SaveChanges();
    }

    public void MarkSendFailure(int localNo, string error)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        var rec = ctx.Recetes.FirstOrDefault(r => r.No == localNo);
        if (rec is null) return;

        // The sent flag stays false, so the record is retried until the count reaches maxAttempts;
        // messages over 500 characters keep only their first 500.
        rec.SunucuyaGonderilmeDenemesi = (rec.SunucuyaGonderilmeDenemesi ?? 0) + 1;
        rec.SunucuyaGonderilmeHataMesaji = error.Length > 500
            ? error[..500]
            : error;
        ctx.SaveChanges();
    }
}
