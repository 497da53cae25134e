/*
 * Stores a captured prescription with versioning keyed by the trimmed e-prescription number. If
 * the latest stored version has the same drug set, that record is returned unchanged. Otherwise
 * the draft is inserted as the next version with its drugs and diagnoses and marked unsent for
 * sync. Captures without a number always become version 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIVETIX.LocalData.Entities;
using Microsoft.EntityFrameworkCore;

namespace BRIVETIX.LocalData.Services;

public sealed partial class LocalReceteService
{
    // ─── Yaz ────────────────────────────────────────────────────────────────

    /// <summary>
    /// Yakalanan reçeteyi kaydeder. Aynı <see cref="LocalRecete.EReceteNumara"/> için son sürümün
    /// ilaç içeriği aynıysa yeni kayıt açılmaz; farklıysa yeni bir versiyon oluşturulur.
    /// </summary>
    public LocalReceteSaveResult SaveFromCapture(
        LocalRecete draft,
        IReadOnlyList<LocalReceteIlac> ilaclar,
        IReadOnlyList<LocalIcd10Tani> tanilar)
    {
        using var ctx = LocalDbBootstrap.CreateContext();

        var eRecete = draft.EReceteNumara?.Trim();
        LocalRecete? prev = null;
        if (!string.IsNullOrWhiteSpace(eRecete))
        {
            // Versions are ordered in memory and the last one is taken, so the highest Versiyon
            // wins.
            prev = ctx.Recetes
                .Include(r => r.Ilaclar)
                .Where(r => r.EReceteNumara == eRecete)
                .OrderBy(r => r.Versiyon)
                .AsEnumerable()
                .LastOrDefault();
        }

        // Drug sets are compared by barcode, count, dose and period, ignoring order.
        if (prev is not null && IlaclarIcerikAyni(prev.Ilaclar, ilaclar))
        {
            return new LocalReceteSaveResult
            {
                Recete = prev,
                YeniKayit = false,
                Mesaj = "Reçete zaten kayıtlı",
            };
        }

        // A previous version 3 yields 4, and a previous record with a null Versiyon counts as 1
        // and yields 2.
        var versiyon = prev is null ? 1 : (prev.Versiyon ?? 1) + 1;
        draft.Versiyon = versiyon;
        draft.EReceteNumara = eRecete;
        draft.OncekiVersiyonReceteNo = prev?.No;
        draft.SunucuyaGonderilmeDurum = false;
        draft.SunucuyaGonderilmeDenemesi = 0;
        draft.SunucuyaGonderilmeHataMesaji = null;
        draft.SunucuReceteNo = null;
        draft.Durum ??= true;
        draft.Tarih ??= DateTime.Now;
        draft.IlacTarihi ??= draft.Tarih;

        ctx.Recetes.Add(draft);
        // This first save writes the header so that draft.No can be set on each drug and diagnosis
        // row before the second save.
        ctx.SaveChanges();

        foreach (var ilac in ilaclar)
        {
            ilac.ReceteNo = draft.No;
            ilac.Tarih ??= DateTime.Now;
            ilac.Durum ??= true;
            ctx.ReceteIlacs.Add(ilac);
        }

        foreach (var tani in tanilar)
        {
            tani.ReceteNo = draft.No;
            tani.Tarih ??= draft.Tarih;
            tani.Durum ??= true;
            ctx.Icd10Tanis.Add(tani);
        }

        ctx.SaveChanges();

        return new LocalReceteSaveResult
        {
            Recete = draft,
            YeniKayit = true,
            Mesaj = versiyon == 1 ? "İlk kayıt" : $"Versiyon oluşturuldu: {versiyon}",
        };
    }
}
