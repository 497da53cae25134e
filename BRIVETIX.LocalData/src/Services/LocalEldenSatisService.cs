/*
 * Stores sale records with their item rows locally and tracks sending them to a server: Save
 * inserts a record as unsent, GetPendingForSync lists those still due, and the caller reports each
 * outcome with MarkSendSuccess or MarkSendFailure. Every method uses its own short-lived context,
 * so returned entities are detached.
 */
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData.Services;

public sealed class LocalEldenSatisService
{
    public const int DefaultMaxSendAttempts = 3;

    public LocalEldenSatis Save(LocalEldenSatis draft, IReadOnlyList<LocalEldenSatisIlac> ilaclar)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        draft.Tarih ??= DateTime.Now;
        draft.Durum ??= true;
        // Send state is reset whatever the draft holds, so each saved record starts pending with
        // zero attempts.
        draft.SunucuyaGonderilmeDurum = false;
        draft.SunucuyaGonderilmeDenemesi = 0;
        draft.SunucuyaGonderilmeHataMesaji = null;
        draft.SunucuEldenSatisNo = null;
        ctx.EldenSatislar.Add(draft);
        // Saving the parent first fills draft.No, which the item rows need.
        ctx.SaveChanges();

        foreach (var il in ilaclar)
        {
            il.EldenSatisNo = draft.No;
            il.Tarih ??= DateTime.Now;
            il.Durum ??= true;
            ctx.EldenSatisIlaclar.Add(il);
        }

        ctx.SaveChanges();
        return draft;
    }

    public LocalEldenSatis? GetByNo(int no)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        return ctx.EldenSatislar
            .Include(x => x.Ilaclar)
            .FirstOrDefault(x => x.No == no);
    }

    public IReadOnlyList<LocalEldenSatis> GetPendingForSync(int maxAttempts, int take = 50)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        // With maxAttempts 3, a record that failed twice is returned and one that failed three
        // times is not; a null flag counts as unsent and a null count as 0.
        return ctx.EldenSatislar
            .Include(x => x.Ilaclar)
            .Where(x => x.SunucuyaGonderilmeDurum != true
                && (x.SunucuyaGonderilmeDenemesi ?? 0) < maxAttempts)
            .OrderBy(x => x.Tarih)
            .Take(take)
            .ToList();
    }

    public void MarkSendSuccess(int localNo, int sunucuNo)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        var row = ctx.EldenSatislar.FirstOrDefault(x => x.No == localNo);
        if (row is null)
            return;
        row.SunucuyaGonderilmeDurum = true;
        row.SunucuyaGonderilmeTarih = DateTime.Now;
        row.SunucuyaGonderilmeHataMesaji = null;
        row.SunucuEldenSatisNo = sunucuNo;
        ctx.SaveChanges();
    }

    public void MarkSendFailure(int localNo, string error)
    {
        using var ctx = LocalDbBootstrap.CreateContext();
        var row = ctx.EldenSatislar.FirstOrDefault(x => x.No == localNo);
        if (row is null)
            return;
        // A failure leaves the sent flag unset, so the record stays pending until its attempts
        // reach the limit; the message is cut to 500 characters.
        row.SunucuyaGonderilmeDenemesi = (row.SunucuyaGonderilmeDenemesi ?? 0) + 1;
        row.SunucuyaGonderilmeHataMesaji = error.Length > 500 ? error[..500] : error;
        ctx.SaveChanges();
    }
}
