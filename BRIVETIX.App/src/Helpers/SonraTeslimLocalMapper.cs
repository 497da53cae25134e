/*
 * Converts locally stored deliver-later records to and from the view models the screens use.
 * ToModel builds the full model, with drug lines and history in stored order. Saving goes the
 * other way in two parts: ToDraftEntity copies only the record's own fields and fills no drug or
 * history collection, and ToIlacEntities builds the drug lines separately. BuildListSubtitle makes
 * the title shown for a record in lists.
 */
using System.Globalization;
using BRIVETIX.App.Models;
using BRIVETIX.LocalData.Entities;

namespace BRIVETIX.App.Helpers;

public static class SonraTeslimLocalMapper
{
    /// <summary>
    /// Turkish culture supplies the month names in history timestamps and the upper-casing of
    /// subtitles, where i becomes İ.
    /// </summary>
    private static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

    /// <summary>
    /// Null text fields become empty strings and the copy count is raised to at least 1. Drug lines
    /// follow SortOrder and fall back to the title when no source key is stored, and history is
    /// ordered oldest first.
    /// </summary>
    public static SonraTeslimRecordModel ToModel(LocalSonraTeslim entity) => new()
    {
        LocalId = entity.Id,
        SequenceNumber = entity.SequenceNumber,
        PrescriptionNumber = entity.ReceteNo ?? string.Empty,
        PatientName = entity.HastaAdSoyad ?? string.Empty,
        Phone = entity.Telefon ?? string.Empty,
        RemainingAmount = entity.KalanTutar ?? string.Empty,
        ListSubtitle = entity.ListSubtitle ?? string.Empty,
        IsDelivered = entity.IsDelivered,
        PrintCopyCount = Math.Max(1, entity.PrintCopyCount),
        Drugs = entity.Ilaclar
            .OrderBy(x => x.SortOrder)
            .Select(x => new SonraTeslimDrugLineModel
            {
                DrugTitle = x.DrugTitle,
                Quantity = x.Quantity,
                SourceDrugKey = x.SourceDrugKey ?? x.DrugTitle
            })
            .ToList(),
        History = entity.History
            .OrderBy(x => x.Timestamp)
            .Select(x => new SonraTeslimHistoryItemModel
            {
                Title = x.Title,
                TimestampText = x.Timestamp.ToString("dd MMM yyyy, HH:mm", Tr),
                IsLatest = x.IsLatest
            })
            .ToList()
    };

    public static LocalSonraTeslim ToDraftEntity(SonraTeslimRecordModel model) => new()
    {
        Id = model.LocalId,
        SequenceNumber = model.SequenceNumber,
        ReceteNo = model.PrescriptionNumber,
        HastaAdSoyad = model.PatientName,
        Telefon = model.Phone,
        KalanTutar = model.RemainingAmount,
        ListSubtitle = model.ListSubtitle,
        IsDelivered = model.IsDelivered,
        PrintCopyCount = model.PrintCopyCount
    };

    /// <summary>
    /// Blank titles are dropped before indexing, so SortOrder runs 0, 1, 2 over the kept lines with
    /// no gaps. Titles are trimmed, but the source key fallback uses the title as given.
    /// </summary>
    public static List<LocalSonraTeslimIlac> ToIlacEntities(IEnumerable<SonraTeslimDrugLineModel> drugs) =>
        drugs.Where(d => !string.IsNullOrWhiteSpace(d.DrugTitle))
            .Select((d, i) => new LocalSonraTeslimIlac
            {
                DrugTitle = d.DrugTitle.Trim(),
                Quantity = d.Quantity,
                SourceDrugKey = d.SourceDrugKey ?? d.DrugTitle,
                SortOrder = i
            })
            .ToList();

    /// <summary>
    /// A patient name wins, so "ilk" becomes "İLK". Otherwise a prescription number of 123 gives
    /// 123_NAKİTSATIŞ, and with neither the fixed new-record title is used.
    /// </summary>
    public static string BuildListSubtitle(string patientName, string prescriptionNumber)
    {
        if (!string.IsNullOrWhiteSpace(patientName))
            return patientName.Trim().ToUpper(Tr);

        if (!string.IsNullOrWhiteSpace(prescriptionNumber))
            return $"{prescriptionNumber.Trim()}_NAKİTSATIŞ";

        return "YENİ KAYIT";
    }
}
