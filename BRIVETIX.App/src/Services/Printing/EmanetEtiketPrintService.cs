/*
 * Prints one "emanet" label per medicine handed out in advance, with the workstation's active
 * emanet template. The date sentence follows the rule chosen in the dialog: the prescription is to
 * be brought in until the date, or from the date on.
 */
using System.Windows;
using BRIVETIX.App.Models;
using BRIVETIX.App.Services.Printing;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Services;

public static class EmanetEtiketPrintService
{
    private const string EtiketTuru = "emanet";

    public static async Task PrintAsync(
        IEnumerable<EmanetDrugItemModel> drugs,
        bool isUntilDate,
        DateTime endDate,
        string? pharmacyHeader,
        DependencyObject owner)
    {
        var ayarlar = AppContext.Current.Ayarlar;
        if (!ayarlar.IsLoaded)
            await ayarlar.LoadAsync().ConfigureAwait(true);

        var document = LabelPrintOrchestrator.ResolveTemplateDocument(ayarlar, EtiketTuru, null)
                       ?? throw new InvalidOperationException("Emanet etiket şablonu bulunamadı.");

        // The account fills the pharmacy fields; without it the labels still print.
        ClientHesapResponse? hesap = null;
        try
        {
            (_, hesap) = await SonraTeslimPrintService.ResolvePharmacyAsync().ConfigureAwait(true);
        }
        catch
        {
        }

        var tarih = endDate.ToString("dd.MM.yyyy");
        var ifade = isUntilDate ? $"{tarih} tarihine kadar" : $"{tarih} tarihinden itibaren";
        var items = drugs.Select(d => new LabelPrintRequestItem
        {
            Document = document,
            Context = LabelPrintOrchestrator.CreateContext(ayarlar, hesap, new EmanetEtiketLabelModel
            {
                PharmacyHeader = pharmacyHeader,
                DrugTitle = d.Name,
                Barkod = d.Barkod,
                Uyari = "Bu İlaç Size Emanet Verilmiştir !",
                TeslimIfade = ifade,
                Aciklama = $"Lütfen ilacınızı {ifade} yazdırmayı unutmayınız.",
                TarihText = tarih
            }, null),
            Copies = 1,
            Key = EtiketTuru
        }).ToList();

        await new LabelPrintOrchestrator().PrintAsync(items, owner).ConfigureAwait(true);
    }
}
