/*
 * Shows the configured printer's name and DPI together with an online or offline dot and label.
 * Refresh reads device-scope settings from AppContext and state from LanPrintRuntime. It runs on
 * Loaded and again whenever settings or LAN state change, through handlers subscribed in Loaded
 * and removed in Unloaded. Refresh moves itself onto the UI thread, so those events may be raised
 * from any thread.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRIVETIX.App.Constants;
using BRIVETIX.App.Services;
using BRIVETIX.App.Services.Printing;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Components.Navigation;

public partial class ContextSideMenuPrinterFooter : UserControl
{
    public ContextSideMenuPrinterFooter()
    {
        InitializeComponent();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    public void Refresh()
    {
        // Invoke runs Refresh synchronously on the dispatcher and blocks the calling thread until
        // it finishes.
        if (!Dispatcher.CheckAccess())
        {
            Dispatcher.Invoke(Refresh);
            return;
        }

        // Before the app context exists, the footer shows offline with no printer selected.
        if (!AppContext.IsInitialized)
        {
            ApplyStatus(isOnline: false);
            PrinterNameText.Text = "Yazıcı seçilmedi";
            return;
        }

        var ayarlar = AppContext.Current.Ayarlar;
        var printerName = ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.YaziciAdi")?.Trim() ?? string.Empty;
        // Falls back to 203 when the setting is missing or not positive.
        var dpi = ayarlar.GetInt(UygulamaAyarKapsam.Istemci, "Yazici.Dpi", 203);
        if (dpi <= 0)
            dpi = 203;

        PrinterNameText.Text = FormatPrinterLine(printerName, dpi);
        ApplyStatus(ResolveIsOnline(ayarlar, printerName));
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // If the context is not yet initialized at load time, only LAN changes trigger Refresh
        // until the next Loaded.
        if (AppContext.IsInitialized)
            AppContext.Current.Ayarlar.Changed += OnAyarlarChanged;

        LanPrintRuntime.Current.StateChanged += OnLanStateChanged;
        Refresh();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (AppContext.IsInitialized)
            AppContext.Current.Ayarlar.Changed -= OnAyarlarChanged;

        LanPrintRuntime.Current.StateChanged -= OnLanStateChanged;
    }

    private void OnAyarlarChanged() => Refresh();

    private void OnLanStateChanged() => Refresh();

    private static bool ResolveIsOnline(UygulamaAyarService ayarlar, string printerName)
    {
        // A missing device type counts as "NoNetwork". "Network" reports whether the host is
        // running, "Client" reports whether the client is connected, and any other value requires
        // the name to match an installed printer, ignoring case.
        var cihazTuru = ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.CihazTuru")
            ?? "NoNetwork";

        var lan = LanPrintRuntime.Current;
        if (string.Equals(cihazTuru, "Network", StringComparison.OrdinalIgnoreCase))
            return lan.IsHostRunning;

        if (string.Equals(cihazTuru, "Client", StringComparison.OrdinalIgnoreCase))
            return lan.IsClientConnected;

        // Uses the same empty and "bulunamadi" checks as FormatPrinterLine, so the status and the
        // name line agree.
        if (string.IsNullOrWhiteSpace(printerName) || printerName.Contains("bulunamadi", StringComparison.OrdinalIgnoreCase))
            return false;

        var installed = Services.UygulamaAyarValueCodec.GetInstalledPrinterNames();
        return installed.Any(p => string.Equals(p, printerName, StringComparison.OrdinalIgnoreCase));
    }

    private static string FormatPrinterLine(string printerName, int dpi)
    {
        if (string.IsNullOrWhiteSpace(printerName) || printerName.Contains("bulunamadi", StringComparison.OrdinalIgnoreCase))
            return "Yazıcı seçilmedi";

        // For example, "Label 300dpi" is shown as is, while "Label" with a dpi of 203 becomes
        // "Label - 203dpi".
        if (printerName.Contains("dpi", StringComparison.OrdinalIgnoreCase))
            return printerName;

        return $"{printerName} - {dpi}dpi";
    }

    private void ApplyStatus(bool isOnline)
    {
        // The same brush colours both the dot and the status text.
        var statusBrush = isOnline
            ? LabelsContextMenuTokens.PrinterFooterStatusOnlineBrush
            : LabelsContextMenuTokens.PrinterFooterStatusOfflineBrush;

        StatusDot.Fill = statusBrush;
        StatusText.Foreground = statusBrush;
        StatusText.Text = isOnline
            ? "Açık"
            : "Kapalı";
    }
}
