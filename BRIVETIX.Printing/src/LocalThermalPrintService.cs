/*
 * Routes label printing to one of two transports based on a device profile. Monochrome pages
 * either go through the installed driver via GDI or, when the profile is judged raw-thermal, are
 * packed into printer command bytes and written straight to the spooler. Color pages take the GDI
 * path. Callers can also pack a bitmap without printing it, or send ready-made command bytes.
 */
using System;
using System.Collections.Generic;
using BRIVETIX.Printing.Drivers;
using BRIVETIX.Printing.Models;
using BRIVETIX.Printing.Transport;

namespace BRIVETIX.Printing;

/// <summary>
/// Termal yazdırma facade'ı.
/// </summary>
public sealed class LocalThermalPrintService
{
    private readonly RawWinspoolTransport _raw = new();
    private readonly WindowsGdiPrintTransport _gdi = new();

    public bool UsesRawThermal(PrintDeviceProfile profile)
    {
        return PrinterKindDetector.UsesRawThermal(profile);
    }

    /// <summary>Tek bitmap basar.</summary>
    public void PrintBitmap(MonoBitmap bitmap, PrintDeviceProfile profile)
        => PrintBitmaps(new[] { bitmap }, profile);

    /// <summary>Çoklu sayfa basar.</summary>
    public void PrintBitmaps(IReadOnlyList<MonoBitmap> bitmaps, PrintDeviceProfile profile)
    {
        // Input is checked before any transport is touched, so an empty page list or a blank
        // printer name fails without opening the printer.
        ArgumentNullException.ThrowIfNull(bitmaps);
        if (bitmaps.Count == 0)
            throw new ArgumentException("Print requires at least one bitmap page.");
        if (string.IsNullOrWhiteSpace(profile.PrinterName))
            throw new ArgumentException("Printer name is required on the profile.");

        if (!UsesRawThermal(profile))
        {
            _gdi.PrintPages(bitmaps, profile.PrinterName!, "BRIVETIX Etiket");
            return;
        }

        // A null packer from the selector ends the call with an exception before any page is sent.
        var packer = ThermalDriverSelector.SelectPacker(profile) ?? throw new InvalidOperationException(
            "Thermal packer unavailable. This printer may not support raw packing.");

        // Each page is packed and sent as its own spooler job. If page three fails, pages one and
        // two are already queued.
        foreach (var bitmap in bitmaps)
        {
            var raw = packer.Pack(bitmap);
            _raw.Send(raw, profile.PrinterName!);
        }
    }

    /// <summary>
    /// Renkli rasterleri <b>uygulamanın doğrudan RAW görüntü olarak vereceği</b>
    /// sayfa akışıyla termal yazıcıya basar.
    /// </summary>
    public void PrintColorPages(IReadOnlyList<ColorRasterPage> pages, PrintDeviceProfile profile)
    {
        ArgumentNullException.ThrowIfNull(pages);
        if (pages.Count == 0)
            throw new ArgumentException("Print requires at least one bitmap page.");
        if (string.IsNullOrWhiteSpace(profile.PrinterName))
            throw new ArgumentException("Printer name is required on the profile.");

        _gdi.PrintColorPages(pages, profile.PrinterName!, "BRIVETIX Etiket");
    }

    /// <summary>Doğrudan ham ZPL/ESC/POS basar.</summary>
    public void PrintRaw(byte[] raw, string printerName) => _raw.Send(raw, printerName);

    /// <summary>Ham ZPL paketi oluşturur.</summary>
    public byte[]? Pack(MonoBitmap bitmap, PrintDeviceProfile profile)
        => ThermalDriverSelector.SelectPacker(profile)?.Pack(bitmap);
}
