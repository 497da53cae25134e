/*
 * Moves printer settings between a settings dictionary and the panel's controls, with
 * UygulamaAyarValueCodec doing every key and value conversion. Apply and Collect both turn a
 * printer name into a list index, or back, through _printers, so that list must be current when
 * either runs; RefreshPrinterList rebuilds it on load and at the start of Apply. The panel listens
 * to the shared LanPrintRuntime and redraws the connected-terminal list whenever its state
 * changes. Two async button handlers do the network and print work. One connects to the main
 * computer and pings it; the other renders a one-line test label and sends it as packed raw
 * thermal data or as a colour page, reporting six steps in a progress dialog.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Components.Inputs;
using BRIVETIX.App.Forms;
using BRIVETIX.App.Helpers;
using BRIVETIX.App.Models.LabelDesign;
using BRIVETIX.App.Models;
using BRIVETIX.App.Services;
using BRIVETIX.App.Services.Printing;
using BRIVETIX.Printing.Drivers;
using BRIVETIX.Printing;
using BRIVETIX.Printing.Lan;
using BRIVETIX.Printing.Models;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Components.Panels;

/// <summary>
/// Yazıcı ayarları paneli — yazıcı listeleme, etiket türü/boyut seçimi,
/// test yazdırma ve ana bilgisayara ping.
/// </summary>
public partial class PrinterSettingsPanel : UserControl
{
    /// <summary>
    /// Printer names behind YaziciSelect, indexed the same way as the select; when no printer is
    /// installed it holds one placeholder entry.
    /// </summary>
    private IReadOnlyList<string> _printers = [];
    /// <summary>
    /// True while a test print is running, so that repeated clicks are ignored; the finally block
    /// clears it even when printing throws.
    /// </summary>
    private bool _testPrintBusy;

    public PrinterSettingsPanel()
    {
        InitializeComponent();
        EtiketBoyutuSelect.ItemsSource = LabelDesignPaperSizes.PrinterOptions.Select(o => o.DisplayName).ToList();
        Loaded += OnLoaded;
        // Sets the role sections for the selector's starting value before any settings are
        // applied.
        UpdateDeviceTypePanels(DeviceTypeSelector.SelectedDeviceType);
        // Subscribes to the shared LAN runtime so that the terminal list follows clients
        // connecting and disconnecting.
        LanPrintRuntime.Current.StateChanged += OnLanStateChanged;
    }

    public void Apply(IReadOnlyDictionary<string, string> values)
    {
        // ToDeviceType turns "Client" into ClientComputer and "NoNetwork" into NoNetworkPrinter;
        // "Network", a missing value or any other text gives MainComputer.
        DeviceTypeSelector.SelectedDeviceType = ToDeviceType(
            UygulamaAyarValueCodec.Resolve("Yazici.CihazTuru", values));
        // The sections are updated directly here once the role has been set in code.
        UpdateDeviceTypePanels(DeviceTypeSelector.SelectedDeviceType);
        // The list is rebuilt before the stored name is looked up, so the index points into the
        // printers installed now.
        RefreshPrinterList();
        var printerName = UygulamaAyarValueCodec.Resolve("Yazici.YaziciAdi", values);
        YaziciSelect.SelectedIndex = UygulamaAyarValueCodec.IndexOfPrinterName(_printers, printerName);
        EtiketTuruSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Yazici.EtiketTuru", values);
        EtiketBoyutuSelect.SelectedIndex = UygulamaAyarValueCodec.ToSelectIndex("Yazici.EtiketBoyutu", values);
        MainComputerNameInput.Text = UygulamaAyarValueCodec.Resolve("Yazici.AnaBilgisayarAdi", values);
        RefreshConnectedTerminals();
    }

    public void Collect(Dictionary<string, string> target)
    {
        // Writes under the same keys that Apply reads, so Collect followed by Apply gives back the
        // same state; MainComputer is stored as "Network", and ToDeviceType reads that back as
        // MainComputer.
        UygulamaAyarValueCodec.Set(
            target,
            "Yazici.CihazTuru",
            FromDeviceType(DeviceTypeSelector.SelectedDeviceType));
        UygulamaAyarValueCodec.Set(
            target,
            "Yazici.YaziciAdi",
            UygulamaAyarValueCodec.PrinterNameFromIndex(_printers, YaziciSelect.SelectedIndex));
        UygulamaAyarValueCodec.Set(
            target,
            "Yazici.EtiketTuru",
            UygulamaAyarValueCodec.FromSelectIndex("Yazici.EtiketTuru", EtiketTuruSelect.SelectedIndex));
        UygulamaAyarValueCodec.Set(
            target,
            "Yazici.EtiketBoyutu",
            UygulamaAyarValueCodec.FromSelectIndex("Yazici.EtiketBoyutu", EtiketBoyutuSelect.SelectedIndex));
        // The name is trimmed so that surrounding spaces are not stored; if Text is null, null is
        // passed to Set.
        UygulamaAyarValueCodec.Set(
            target,
            "Yazici.AnaBilgisayarAdi",
            MainComputerNameInput.Text?.Trim());
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        ComputerNameField.Value = System.Environment.MachineName;
        LocalIpField.Value = ResolveLocalIPv4();
        RefreshPrinterList();
        RefreshConnectedTerminals();
    }

    private void OnLanStateChanged()
    {
        // Invoke runs the refresh on the panel's UI thread and blocks the thread that raised the
        // event until the refresh has finished.
        Dispatcher.Invoke(RefreshConnectedTerminals);
    }

    private void RefreshPrinterList()
    {
        // Keeps the selected name rather than its index, so the same printer stays selected when
        // the list changes; a negative or out-of-range index gives null.
        var selected = _printers.Count > 0 && YaziciSelect.SelectedIndex >= 0 && YaziciSelect.SelectedIndex < _printers.Count
            ? _printers[YaziciSelect.SelectedIndex]
            : null;
        _printers = UygulamaAyarValueCodec.GetInstalledPrinterNames();
        // An empty result becomes a single placeholder entry so the select is never empty;
        // TestPrintButton_Click turns that entry down by its text.
        if (_printers.Count == 0)
            _printers = ["(Yazici bulunamadi)"];
        YaziciSelect.ItemsSource = _printers;
        YaziciSelect.SelectedIndex = UygulamaAyarValueCodec.IndexOfPrinterName(_printers, selected);
    }

    private void RefreshConnectedTerminals()
    {
        // Reads the runtime's current client set on every call; the section is refreshed even
        // while it is hidden for the other roles.
        IReadOnlyCollection<string> clients = LanPrintRuntime.Current.ConnectedClients;
        ConnectedTerminalsSection.SetClients(clients);
    }

    private void DeviceTypeSelector_DeviceTypeChanged(object sender, RoutedEventArgs e)
    {
        UpdateDeviceTypePanels(DeviceTypeSelector.SelectedDeviceType);
    }

    private void UpdateDeviceTypePanels(PrinterDeviceType deviceType)
    {
        // At most one of the two sections is visible at a time; NoNetworkPrinter collapses both.
        ConnectedTerminalsSection.Visibility = deviceType == PrinterDeviceType.MainComputer
            ? Visibility.Visible
            : Visibility.Collapsed;
        ClientComputerPanel.Visibility = deviceType == PrinterDeviceType.ClientComputer
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    private async void ClientTestButton_Click(object sender, RoutedEventArgs e)
    {
        var host = MainComputerNameInput.Text?.Trim();
        if (string.IsNullOrWhiteSpace(host))
        {
            AppNotificationService.ShowWarning(this, "Yazıcı", "Ana bilgisayar adını girin.");
            return;
        }

        try
        {
            // The port is read from the client-scope settings and is 19003 when unset.
            var port = AppContext.Current.Ayarlar.GetInt(
                UygulamaAyarKapsam.Istemci,
                "Yazici.LanPort",
                19003);
            // await using disposes the client after the ping, whether the ping succeeds or throws.
            await using var client = new LanPrintClient();
            await client.ConnectAsync(host, port);
            // A connection whose ping fails gives a warning rather than an error; a failed
            // connection throws and ends up in the catch.
            if (await client.PingAsync())
                AppNotificationService.ShowSuccess(this, "Yazıcı", "Ana bilgisayara bağlantı başarılı.");
            else
                AppNotificationService.ShowWarning(this, "Yazıcı", "Bağlantı kuruldu ama ping başarısız.");
        }
        catch (System.Exception ex)
        {
            AppNotificationService.ShowError(
                this,
                "Yazıcı",
                ex.Message,
                AppErrorDetail.FromException(ex, "Printer.LanTest"));
        }
    }

    private async void TestPrintButton_Click(object sender, RoutedEventArgs e)
    {
        // Returns at once while an earlier test print is still running.
        if (_testPrintBusy) return;

        var window = Window.GetWindow(this);
        var printerName = UygulamaAyarValueCodec.PrinterNameFromIndex(_printers, YaziciSelect.SelectedIndex);
        // Turns down an empty selection and the "(Yazici bulunamadi)" placeholder, matching part
        // of its text without regard to case.
        if (string.IsNullOrWhiteSpace(printerName) ||
            printerName.Contains("bulunamadi", System.StringComparison.OrdinalIgnoreCase))
        {
            AppNotificationService.ShowWarning(this, "Yazıcı", "Geçerli bir yazıcı seçin.");
            return;
        }

        _testPrintBusy = true;
        try
        {
            await FrmPrintProgressDialog.RunAsync(
                window,
                "Test Yazdırma",
                async progress =>
                {
                    // Report moves a shared counter towards a fixed total of six. Each branch
                    // below calls it exactly six times (selected, driver path, preparing, raster,
                    // sending, done), while progress.Append adds detail lines without moving the
                    // bar.
                    var step = 0;
                    void Report(string message)
                    {
                        step++;
                        progress.Append(message);
                        progress.SetProgress(step, 6, message);
                    }

                    Report($"Yazıcı seçildi: {printerName}");

                    var ayarlar = AppContext.Current.Ayarlar;
                    // DPI is 203 when settings are not loaded or the stored value is zero or
                    // negative; for example, a stored 0 becomes 203.
                    var dpi = ayarlar.IsLoaded
                        ? ayarlar.GetInt(
                            UygulamaAyarKapsam.Istemci,
                            "Yazici.Dpi",
                            203)
                        : 203;
                    if (dpi <= 0)
                        dpi = 203;

                    var driverRaw = ayarlar.IsLoaded
                        ? ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.DriverHint")
                        : "Auto";
                    var driverHint = driverRaw ?? "Auto";

                    // The hint is matched without regard to case; for example, "tspl" gives Tspl,
                    // while null, "Auto" or any unknown text gives Auto.
                    ThermalDriverKind driver = driverHint.Equals("Zpl", System.StringComparison.OrdinalIgnoreCase)
                        ? ThermalDriverKind.Zpl
                        : driverHint.Equals("Tspl", System.StringComparison.OrdinalIgnoreCase)
                            ? ThermalDriverKind.Tspl
                            : driverHint.Equals("EscPos", System.StringComparison.OrdinalIgnoreCase)
                                ? ThermalDriverKind.EscPos
                                : driverHint.Equals("Windows", System.StringComparison.OrdinalIgnoreCase)
                                    ? ThermalDriverKind.Windows
                                    : ThermalDriverKind.Auto;

                    var paperSizeCode = UygulamaAyarValueCodec.FromSelectIndex(
                        "Yazici.EtiketBoyutu",
                        EtiketBoyutuSelect.SelectedIndex);
                    // Uses 50x30 when the selected size index maps to no code.
                    if (string.IsNullOrWhiteSpace(paperSizeCode))
                        paperSizeCode = "50x30";

                    var labelTypeCode = UygulamaAyarValueCodec.FromSelectIndex(
                        "Yazici.EtiketTuru",
                        EtiketTuruSelect.SelectedIndex);

                    // The detector calls and the print service below both read this profile, so
                    // the printer name, DPI and driver hint must be set before they run.
                    var profile = new PrintDeviceProfile
                    {
                        PrinterName = printerName,
                        Dpi = dpi,
                        DriverHint = driver,
                        DeviceMode = "NoNetwork"
                    };

                    var resolvedKind = PrinterKindDetector.ResolveKind(profile);
                    var usesThermalRaw = PrinterKindDetector.UsesRawThermal(profile);
                    var isDocPrinter = PrinterKindDetector.IsWindowsDocumentPrinter(printerName);

                    Report($"Sürücü yolu: {resolvedKind} (DriverHint={driverHint}, DPI={dpi})");
                    progress.Append($"Etiket türü: {labelTypeCode}, Boyut: {paperSizeCode}");

                    // A document printer is checked first, so it gets its own warning even when
                    // the raw thermal path would also apply.
                    if (isDocPrinter)
                        progress.Append("UYARI: Seçili yazıcı PDF/XPS/belge yazıcısı. Termal etiket yerine 'Farklı Kaydet' penceresi açılabilir.");
                    else if (!usesThermalRaw)
                        progress.Append("UYARI: DriverHint=Windows — GDI yolu kullanılacak. Termal RAW için DriverHint=Auto/Zpl/Tspl/EscPos seçin.");
                    else
                    {
                        progress.Append($"Termal RAW paket: {PrinterKindDetector.DescribeRawPacker(resolvedKind)}");
                        if (resolvedKind == ThermalDriverKind.Tspl)
                            progress.Append("Xprinter/TSC etiket yazıcısı — TSPL BITMAP komutu gönderilecek.");
                    }

                    Report("Test etiketi hazırlanıyor...");

                    var doc = new LabelDesignDocument();
                    // paperSizeCode is never empty here because of the default set above.
                    LabelDesignPaperSizes.ApplyToCanvas(doc.Canvas, paperSizeCode!);
                    doc.Elements.Add(new LabelDesignElement
                    {
                        Type = LabelDesignElementType.Text,
                        Text = "BRIVETIX Test Etiketi",
                        X = 20,
                        Y = 40,
                        Width = 280,
                        Height = 40,
                        FontSize = 18,
                        IsBold = true,
                        Foreground = "#000000",
                    });

                    // Yields so that queued UI work, such as the dialog's progress updates, can
                    // run before rendering starts.
                    await Task.Yield();

                    var service = new LocalThermalPrintService();

                    if (usesThermalRaw)
                    {
                        Report($"Raster (mono, {dpi} DPI)...");
                        // Rendering runs on the UI thread through the Dispatcher; sending the
                        // bytes below runs on a pool thread through Task.Run, so the UI stays
                        // responsive while data goes to the printer.
                        var raster = await Dispatcher.InvokeAsync(() =>
                            LabelDesignPrintRenderer.RenderToMono(doc, profile.Dpi));

                        progress.Append($"Raster boyut: {raster.WidthPx}x{raster.HeightPx} px");

                        // A null pack result becomes an exception, which leaves the callback and
                        // skips the remaining steps.
                        var packed = service.Pack(raster, profile)
                                     ?? throw new System.InvalidOperationException("Termal paket oluşturulamadı.");

                        progress.Append($"Paket boyutu: {packed.Length} bayt ({PrinterKindDetector.DescribeRawPacker(resolvedKind)})");
                        Report($"Termal yazıcıya gönderiliyor: {printerName}");
                        await Task.Run(() => service.PrintRaw(packed, printerName));
                    }
                    else
                    {
                        // The colour path always renders at 300 DPI, whatever thermal DPI is
                        // configured.
                        const int colorDpi = 300;
                        Report($"Raster (renkli, {colorDpi} DPI)...");
                        var color = await Dispatcher.InvokeAsync(() =>
                            LabelDesignPrintRenderer.RenderToColor(doc, colorDpi));

                        progress.Append($"Raster boyut: {color.WidthPx}x{color.HeightPx} px");
                        Report($"Windows/PDF yazıcısına gönderiliyor: {printerName}");
                        if (isDocPrinter)
                            progress.Append("PDF kayıt penceresi açılabilir — arka planda kaldıysa görev çubuğunu kontrol edin.");

                        // Colour pages are printed through the Dispatcher on the UI thread, unlike
                        // raw thermal bytes, which are sent from a pool thread.
                        await Dispatcher.InvokeAsync(() =>
                            service.PrintColorPages(new[] { color }, profile));
                    }

                    Report(usesThermalRaw
                        ? "Test etiketi termal yazıcıya iletildi."
                        : "Test etiketi Windows/PDF yazıcısına iletildi.");
                    progress.Complete(true, usesThermalRaw
                        ? "Termal test yazdırma tamamlandı."
                        : "PDF/Windows test yazdırma tamamlandı.");
                });
        }
        finally
        {
            // Runs whether the dialog completes or throws, so later clicks can start a new test.
            _testPrintBusy = false;
        }
    }

    private static PrinterDeviceType ToDeviceType(string value) =>
        value switch
        {
            "Client" => PrinterDeviceType.ClientComputer,
            "NoNetwork" => PrinterDeviceType.NoNetworkPrinter,
            _ => PrinterDeviceType.MainComputer,
        };

    private static string FromDeviceType(PrinterDeviceType deviceType) =>
        deviceType switch
        {
            PrinterDeviceType.ClientComputer => "Client",
            PrinterDeviceType.NoNetworkPrinter => "NoNetwork",
            _ => "Network",
        };

    /// <summary>
    /// Returns the first IPv4 address of the first interface that is up and not a loopback, in the
    /// order the system lists its interfaces.
    /// </summary>
    private static string ResolveLocalIPv4()
    {
        try
        {
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces()
                         .Where(n => n.OperationalStatus == OperationalStatus.Up &&
                                     n.NetworkInterfaceType != NetworkInterfaceType.Loopback))
            {
                var ip = nic.GetIPProperties().UnicastAddresses
                    .Select(a => a.Address)
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a));
                if (ip != null) return ip.ToString();
            }
        }
        catch { }

        // Returned when no interface gives such an address or when listing the interfaces throws.
        return string.Empty;
    }
}
