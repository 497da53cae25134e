/*
 * Prints a batch of label requests with the workstation's printer settings (Yazici.*, workstation
 * scope). Each item is rendered once with its binding context and repeated Copies times. A thermal
 * printer (PrinterKindDetector.UsesRawThermal) gets monochrome pages at Yazici.Dpi, which
 * LocalThermalPrintService packs and sends; any other Windows printer gets colour pages at 300 DPI.
 * On a LAN client (Yazici.CihazTuru "Client") the pages are packed here and sent to the main
 * computer, which passes them to its printer. Rendering runs on the calling (UI) thread; raw bytes
 * go out on a pool thread. A missing printer (none chosen, or not installed on this Windows host)
 * is shown to the owner and thrown as an InvalidOperationException, which the label screens catch.
 * Any other failure of the print path (settings, LAN, packing, spooler) leaves as an IOException
 * with its message, so the screens show it.
 */
using System.IO;
using System.Windows;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.Printing;
using BRIVETIX.Printing.Models;
using BRIVETIX.Shared.Models.Responses;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Services.Printing;

public sealed class LabelPrintOrchestrator
{
    /// <summary>Windows document printers are drawn at this DPI, whatever the thermal DPI is.</summary>
    private const int ColorDpi = 300;

    public bool IsBusy { get; private set; }

    public static LabelDesignBindingContext CreateContext(
        ClientHesapResponse? hesap,
        TarifEtiketiLabelModel? tarif,
        TarifEtiketiPriceDetailModel? price,
        EmanetEtiketLabelModel? emanet,
        SonraTeslimEtiketLabelModel? sonraTeslim,
        bool showEczaneAdi,
        bool showEczaneTelefon,
        string? etiketteTelefonOverride) =>
        new()
        {
            Hesap = hesap,
            Tarif = tarif,
            Price = price,
            Emanet = emanet,
            SonraTeslim = sonraTeslim,
            ShowEczaneAdi = showEczaneAdi,
            ShowEczaneTelefon = showEczaneTelefon,
            EtiketteTelefonOverride = etiketteTelefonOverride
        };

    /// <summary>
    /// Context with the firm's label display settings (Etiket.*): a blank flag counts as shown, any
    /// other value shows only when it is "true".
    /// </summary>
    internal static LabelDesignBindingContext CreateContext(
        UygulamaAyarService ayarlar,
        ClientHesapResponse? hesap,
        EmanetEtiketLabelModel? emanet,
        SonraTeslimEtiketLabelModel? sonraTeslim)
    {
        var ad = ayarlar.GetValue(UygulamaAyarKapsam.Firma, "Etiket.EczaneAdiGoster");
        var tel = ayarlar.GetValue(UygulamaAyarKapsam.Firma, "Etiket.EczaneTelefonGoster");
        return CreateContext(
            hesap,
            null,
            null,
            emanet,
            sonraTeslim,
            string.IsNullOrWhiteSpace(ad) || string.Equals(ad, "true", StringComparison.OrdinalIgnoreCase),
            string.IsNullOrWhiteSpace(tel) || string.Equals(tel, "true", StringComparison.OrdinalIgnoreCase),
            ayarlar.GetValue(UygulamaAyarKapsam.Firma, "Etiket.EtiketteTelefon"));
    }

    /// <summary>
    /// A fresh document of the label type's template: the given id, else the workstation's active
    /// one, among the saved and built-in templates; else the first built-in one of the printer's
    /// paper size (the list puts Yazici.EtiketBoyutu's designs first).
    /// </summary>
    internal static LabelDesignDocument? ResolveTemplateDocument(UygulamaAyarService ayarlar, string etiketTuru, string? templateId)
    {
        var list = LabelDesignTemplateListHelper.ForEtiketTuru(etiketTuru, ayarlar.GetEtiketSablonlarJson(etiketTuru));
        return LabelDesignTemplateListHelper.ResolveActive(list, templateId ?? ayarlar.GetAktifSablonId(etiketTuru))?.CreateDocument();
    }

    public async Task PrintAsync(IReadOnlyList<LabelPrintRequestItem> items, DependencyObject owner)
    {
        if (IsBusy)
            throw new InvalidOperationException("Yazdırma zaten devam ediyor.");

        IsBusy = true;
        var yaziciYok = false;
        try
        {
            var ayarlar = AppContext.Current.Ayarlar;
            if (!ayarlar.IsLoaded)
                await ayarlar.LoadAsync().ConfigureAwait(true);

            var cihazTuru = ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.CihazTuru");
            var lanClient = string.Equals(cihazTuru, "Client", StringComparison.OrdinalIgnoreCase);
            var printerName = ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.YaziciAdi")?.Trim() ?? string.Empty;
            if (!lanClient
                && (printerName.Length == 0 || printerName.Contains("bulunamadi", StringComparison.OrdinalIgnoreCase)
                    || UygulamaAyarValueCodec.IndexOfPrinterName(UygulamaAyarValueCodec.GetInstalledPrinterNames(), printerName) < 0))
            {
                const string mesaj = "Yazıcı seçilmedi. Ayarlar > Yazıcı bölümünden bir yazıcı seçin.";
                AppNotificationService.ShowWarning(owner, "Yazdır", mesaj);
                yaziciYok = true;
                throw new InvalidOperationException(mesaj);
            }

            var dpi = ayarlar.GetInt(UygulamaAyarKapsam.Istemci, "Yazici.Dpi", 203);
            if (dpi <= 0)
                dpi = 203;

            var profile = new PrintDeviceProfile
            {
                PrinterName = printerName,
                HostComputerName = lanClient
                    ? ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.AnaBilgisayarAdi")?.Trim()
                    : null,
                Dpi = dpi,
                DeviceMode = cihazTuru ?? "NoNetwork",
                LanPort = ayarlar.GetInt(UygulamaAyarKapsam.Istemci, "Yazici.LanPort", 19003),
                DriverHint = ParseDriverHint(ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.DriverHint"))
            };
            var service = new LocalThermalPrintService();

            if (lanClient)
            {
                var lan = LanPrintRuntime.Current;
                if (!lan.IsClientConnected)
                    await lan.ApplyFromAyarlarAsync(ayarlar).ConfigureAwait(true);

                foreach (var page in RenderMono(items, dpi))
                {
                    var raw = service.Pack(page, profile)
                              ?? throw new InvalidOperationException("Termal paket oluşturulamadı.");
                    await lan.PrintRawAsync(raw).ConfigureAwait(true);
                }

                return;
            }

            if (service.UsesRawThermal(profile))
            {
                var pages = RenderMono(items, dpi);
                await Task.Run(() => service.PrintBitmaps(pages, profile)).ConfigureAwait(true);
                return;
            }

            var colorPages = new List<ColorRasterPage>();
            foreach (var item in items)
            {
                var page = LabelDesignPrintRenderer.RenderToColor(item.Document, ColorDpi, item.Context);
                colorPages.AddRange(Enumerable.Repeat(page, Math.Max(1, item.Copies)));
            }

            service.PrintColorPages(colorPages, profile);
        }
        catch (InvalidOperationException ex) when (!yaziciYok)
        {
            throw new IOException(ex.Message, ex);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private static List<MonoBitmap> RenderMono(IReadOnlyList<LabelPrintRequestItem> items, int dpi)
    {
        var pages = new List<MonoBitmap>();
        foreach (var item in items)
        {
            var page = LabelDesignPrintRenderer.RenderToMono(item.Document, dpi, item.Context);
            pages.AddRange(Enumerable.Repeat(page, Math.Max(1, item.Copies)));
        }

        return pages;
    }

    /// <summary>
    /// Same reading as the printer settings test print: the name is matched without regard to
    /// case, and anything unknown is Auto.
    /// </summary>
    private static ThermalDriverKind ParseDriverHint(string? value) =>
        Enum.TryParse<ThermalDriverKind>(value, ignoreCase: true, out var kind) && Enum.IsDefined(kind)
            ? kind
            : ThermalDriverKind.Auto;
}
