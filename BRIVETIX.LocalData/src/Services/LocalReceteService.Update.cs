/*
 * Applies label edits to a stored prescription and its drug rows in one context with a single
 * save, then puts the record back in the sync queue. Header and per-drug fields are optional: null
 * leaves the stored value as it is, so an edit cannot clear a field to null. When the local number
 * is not found, it returns false and saves nothing.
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
    /// Aynı eReçetede etiket düzenlemesi sonrası lokal yedeği günceller ve sunucu senkronunu yeniden kuyruğa alır.
    /// </summary>
    public bool UpdateFromLabelEdits(
        int localReceteNo,
        LocalReceteLabelHeaderUpdate header,
        LocalReceteLabelFiyatUpdate fiyat,
        IReadOnlyList<LocalReceteLabelIlacUpdate> ilacUpdates)
    {
        using var ctx = LocalDbBootstrap.CreateContext();

        var rec = ctx.Recetes
            .Include(r => r.Ilaclar)
            .FirstOrDefault(r => r.No == localReceteNo);
        if (rec is null)
            return false;

        if (header.SahipAdSoyad is not null)
            rec.SahipAdSoyad = header.SahipAdSoyad;
        if (header.DoktorAdSoyad is not null)
            rec.DoktorAdSoyad = header.DoktorAdSoyad;
        if (header.Tarih is not null)
            rec.Tarih = header.Tarih;
        if (header.EReceteNumara is not null)
            rec.EReceteNumara = header.EReceteNumara;
        if (header.ReceteNo is not null)
            rec.ReceteNo = header.ReceteNo;

        // Price fields move as one block: a non-null fiyat overwrites all eight fields, copying
        // each value as given.
        if (fiyat is not null)
        {
            rec.ReceteKatkiPayiMaastan = fiyat.ReceteKatkiPayiMaastan;
            rec.ReceteKatkiPayiElden = fiyat.ReceteKatkiPayiElden;
            rec.MuayeneKatkiPayiMaastan = fiyat.MuayeneKatkiPayiMaastan;
            rec.MuayeneKatkiPayiElden = fiyat.MuayeneKatkiPayiElden;
            rec.FiyatFarki = fiyat.FiyatFarki;
            rec.IlKatkiPayiMaastan = fiyat.IlKatkiPayiMaastan;
            rec.ToplamTutar = fiyat.ToplamTutar;
            rec.OdenecekTutar = fiyat.OdenecekTutar;
        }

        foreach (var update in ilacUpdates)
        {
            LocalReceteIlac? target = null;

            // A drug is matched by local No when that number is positive; if it is not positive or
            // finds nothing, matching falls back to barcode, trimmed and case-insensitive, and the
            // first match wins.
            if (update.LocalIlacNo > 0)
                target = rec.Ilaclar.FirstOrDefault(i => i.No == update.LocalIlacNo);

            if (target is null && !string.IsNullOrWhiteSpace(update.Barkod))
                target = rec.Ilaclar.FirstOrDefault(i =>
                    string.Equals(
                        (i.Barkod ?? string.Empty).Trim(),
                        update.Barkod.Trim(),
                        StringComparison.OrdinalIgnoreCase));

            // Updates that match no drug are skipped, and no new drug rows are added.
            if (target is null)
                continue;

            if (update.Mesaj is not null)
                target.Mesaj = update.Mesaj;
            if (update.Ad is not null)
                target.Ad = update.Ad;
            if (update.Adet is not null)
                target.Adet = update.Adet;
            if (update.Periyot is not null)
                target.Periyot = update.Periyot;
            if (update.Doz is not null)
                target.Doz = update.Doz;
            if (update.Tutar is not null)
                target.Tutar = update.Tutar;
            if (update.VerilecebilecegiTarih is not null)
                target.VerilecebilecegiTarih = update.VerilecebilecegiTarih;
        }

        // Resetting the flag, attempt count and error makes GetPendingForSync select the record
        // again, while SunucuReceteNo is kept.
        rec.SunucuyaGonderilmeDurum = false;
        rec.SunucuyaGonderilmeDenemesi = 0;
        rec.SunucuyaGonderilmeHataMesaji = null;
        ctx.SaveChanges();
        return true;
    }
}
