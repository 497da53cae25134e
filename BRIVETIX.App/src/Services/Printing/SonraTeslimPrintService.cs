/*
 * Later-delivery ("sonra teslim") labels: the pharmacy's account and name for the label, the label
 * data built from a record, and printing it with the chosen template through LabelPrintOrchestrator.
 * The template is looked up among the label type's templates (the workstation's own first), by the
 * given id or else the active one, and falls back to the catalog's for the printer's paper size.
 */
using System.Windows;
using BRIVETIX.App.Components.LabelDesign.Templates;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Services.Printing;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Services;

public static class SonraTeslimPrintService
{
    private const string EtiketTuru = "sonra-teslim";

    /// <summary>
    /// The account of this workstation's pharmacy and its name as the label header; both are null
    /// when the server does not answer with an account.
    /// </summary>
    public static async Task<(string? Header, ClientHesapResponse? Hesap)> ResolvePharmacyAsync(CancellationToken ct = default)
    {
        var sonuc = await AppContext.Current.Api.GetClientHesapAsync(AppContext.Current.IstemciAnahtar, ct).ConfigureAwait(false);
        if (!sonuc.Success || sonuc.Data is null)
            return (null, null);

        var hesap = sonuc.Data;
        var ad = string.IsNullOrWhiteSpace(hesap.EczaneAd) ? hesap.FirmaAd : hesap.EczaneAd;
        return (string.IsNullOrWhiteSpace(ad) ? null : ad.Trim(), hesap);
    }

    /// <summary>
    /// Drug lines read "2 ADET - PAROL 500 MG", one per line, for titled lines with at least one
    /// piece still to deliver; the date is today's.
    /// </summary>
    public static SonraTeslimEtiketLabelModel CreateLabelModel(
        int sequenceNumber,
        string? prescriptionNumber,
        string? patientName,
        string? remainingAmount,
        IEnumerable<SonraTeslimDrugLineModel>? drugs,
        string? pharmacyHeader) =>
        new()
        {
            SequenceText = SonraTeslimSequenceFormatter.Format(sequenceNumber),
            PrescriptionNumber = prescriptionNumber?.Trim() ?? string.Empty,
            PatientName = patientName?.Trim() ?? string.Empty,
            RemainingPaymentText = remainingAmount?.Trim() ?? string.Empty,
            DrugLinesText = string.Join(
                "\n",
                (drugs ?? []).Where(d => d.Quantity >= 1 && !string.IsNullOrWhiteSpace(d.DrugTitle))
                    .Select(d => $"{d.Quantity} ADET - {d.DrugTitle.Trim()}")),
            TarihText = DateTime.Now.ToString("dd.MM.yyyy"),
            PharmacyHeader = pharmacyHeader
        };

    public static async Task PrintAsync(SonraTeslimEtiketLabelModel label, int copies, DependencyObject owner, string? templateId)
    {
        var ayarlar = AppContext.Current.Ayarlar;
        if (!ayarlar.IsLoaded)
            await ayarlar.LoadAsync().ConfigureAwait(true);

        var document = LabelPrintOrchestrator.ResolveTemplateDocument(ayarlar, EtiketTuru, templateId)
                       ?? throw new InvalidOperationException("Sonra teslim etiket şablonu bulunamadı.");

        // The account fills the pharmacy fields; without it the label still prints.
        ClientHesapResponse? hesap = null;
        try
        {
            (_, hesap) = await ResolvePharmacyAsync().ConfigureAwait(true);
        }
        catch
        {
        }

        await new LabelPrintOrchestrator().PrintAsync(
            [
                new LabelPrintRequestItem
                {
                    Document = document,
                    Context = LabelPrintOrchestrator.CreateContext(ayarlar, hesap, null, label),
                    Copies = Math.Max(1, copies),
                    Key = EtiketTuru
                }
            ],
            owner).ConfigureAwait(true);
    }
}
