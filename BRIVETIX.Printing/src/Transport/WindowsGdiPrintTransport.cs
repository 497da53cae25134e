/*
 * Prints pages through the installed printer driver using System.Drawing's PrintDocument.
 * Monochrome pages are first expanded into BGRA color pages, and every color page is turned into a
 * GDI bitmap before printing starts. A single print job then draws one bitmap per printed page,
 * with a shared page index linking the QueryPageSettings and PrintPage handlers. These handlers
 * set each page's paper size and draw its image in turn. The bitmaps are disposed once printing
 * ends or fails.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using BRIVETIX.Printing.Models;
 
namespace BRIVETIX.Printing.Transport;

/// <summary>
/// Classic Windows GDI path — paints <see cref="MonoBitmap"/> through the installed
/// printer driver. Use for TSC / Godex / SNBC / TVSE queues.
/// </summary>
public sealed class WindowsGdiPrintTransport
{
    /// <summary>
    /// Renkli rasterleri PrintDocument üzerinden basar.
    /// </summary>
    public void PrintColorPages(IReadOnlyList<ColorRasterPage> pages, string printerName, string documentName = "BRIVETIX Etiket")
    {
        ArgumentNullException.ThrowIfNull(pages);
        if (pages.Count == 0)
            throw new ArgumentException("Print requires at least one page.", nameof(pages));
        if (string.IsNullOrWhiteSpace(printerName))
            throw new ArgumentException("Printer name is required for GDI print.", nameof(printerName));

        // All bitmaps are converted before the job starts, so a conversion error surfaces before
        // anything is spooled; the finally block disposes them.
        var images = pages.Select(ToBitmap).ToList();
        try
        {
            var index = 0;
            var first = pages[0];

            using var doc = new PrintDocument();
            doc.PrinterSettings.PrinterName = printerName;
            if (!doc.PrinterSettings.IsValid)
                throw new InvalidOperationException("Printer not found: " + printerName);

            doc.DocumentName = documentName;
            doc.OriginAtMargins = false;
            doc.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            // Paper size is given in hundredths of an inch, taken from the first page's
            // millimetres; for example, 101.6 mm becomes 400.
            doc.DefaultPageSettings.PaperSize = new PaperSize("BRIVETIX Custom",
                MmToHundredths(first.WidthMm), MmToHundredths(first.HeightMm));
            doc.DefaultPageSettings.Landscape = false;

            // Runs before each page is printed and reads the index that PrintPage advances, so
            // each page gets its own paper size.
            doc.QueryPageSettings += (_, e) =>
            {
                var current = pages[index];
                e.PageSettings.PaperSize = new PaperSize("BRIVETIX Custom",
                    MmToHundredths(current.WidthMm), MmToHundredths(current.HeightMm));
            };

            doc.PrintPage += (_, e) =>
            {
                var page = pages[index];
                var bmp = images[index];

                var g = e.Graphics!;
                // With Display units on a printer, drawing coordinates and the MmToHundredths
                // values share the same hundredths-of-an-inch scale.
                g.PageUnit = GraphicsUnit.Display; // 100ths of inch
                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;

                // Sürücünün kendi rasterize etmesi beklenmiyor,
                // burada uygulama tarafından zaten rasterize edilmiş sayfa gönderiliyor.
                var targetW = MmToHundredths(page.WidthMm);
                var targetH = MmToHundredths(page.HeightMm);
                var pb = e.PageBounds;
                // If the driver's page is within 40 hundredths (0.4 inch) of the target in both
                // directions, the image stretches to fill the page. Otherwise it is drawn at its
                // own physical size from the page origin.
                if (Math.Abs(pb.Width - targetW) <= 40 && Math.Abs(pb.Height - targetH) <= 40)
                {
                    g.DrawImage(bmp, pb.X, pb.Y, pb.Width, pb.Height);
                }
                else
                {
                    g.DrawImage(bmp, pb.X, pb.Y, targetW, targetH);
                }

                index++;
                // HasMorePages keeps PrintPage being called until every prepared bitmap has been
                // drawn.
                e.HasMorePages = index < images.Count;
                if (e.HasMorePages)
                {
                    var next = pages[index];
                    doc.DefaultPageSettings.PaperSize = new PaperSize("BRIVETIX Custom",
                        MmToHundredths(next.WidthMm), MmToHundredths(next.HeightMm));
                }
            };

            doc.Print();
        }
        finally
        {
            foreach (var bmp in images)
                bmp.Dispose();
        }
    }

    public void PrintPages(IReadOnlyList<MonoBitmap> pages, string printerName, string documentName = "BRIVETIX Etiket")
    {
        var color = pages.Select(p => new ColorRasterPage(p.WidthPx, p.HeightPx, p.Dpi, ToBgra32(p),
            p.WidthPx * 25.4 / p.Dpi, p.HeightPx * 25.4 / p.Dpi)).ToList();
        PrintColorPages(color, printerName, documentName);
    }

    /// <summary>
    /// Converts millimetres to rounded hundredths of an inch, with a floor of 1 so a zero or tiny
    /// size still gives a usable paper dimension.
    /// </summary>
    private static int MmToHundredths(double mm) => Math.Max(1, (int)Math.Round(mm / 25.4 * 100.0));

    /// <summary>
    /// <see cref="ColorRasterPage"/> üretilen BGRA tamponundan GDI PrintDocument için <see cref="Bitmap"/>
    /// oluşturur. Uygulama renkli raster üretiyor; buradaki
    /// rol sadece stride'ın doğru akışını sağlamak ve GDI'a dokümanı beklendiği gibi vermek.
    /// </summary>
    private static Bitmap ToBitmap(ColorRasterPage p)
    {
        // Format32bppArgb stores each pixel in memory as blue, green, red, alpha, which matches
        // the BGRA buffer so the bytes can be copied as-is.
        var bmp = new Bitmap(p.WidthPx, p.HeightPx, PixelFormat.Format32bppArgb);
        bmp.SetResolution(p.Dpi, p.Dpi);
        var data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
        try
        {
            // Rows are copied in one block when the bitmap's stride equals the source stride, and
            // row by row otherwise. Math.Abs handles a negative stride from a bottom-up bitmap.
            var dstStride = Math.Abs(data.Stride);
            if (dstStride == p.Stride)
            {
                System.Runtime.InteropServices.Marshal.Copy(p.BgraPixels, 0, data.Scan0, p.Stride * p.HeightPx);
            }
            else
            {
                for (var y = 0; y < p.HeightPx; y++)
                {
                    System.Runtime.InteropServices.Marshal.Copy(
                        p.BgraPixels, y * p.Stride,
                        data.Scan0 + y * dstStride, p.WidthPx * 4);
                }
            }
        }
        finally
        {
            bmp.UnlockBits(data);
        }
        return bmp;
    }

    private static byte[] ToBgra32(MonoBitmap job)
    {
        var stride = job.WidthPx * 4;
        var pixels = new byte[stride * job.HeightPx];
        for (var y = 0; y < job.HeightPx; y++)
        {
            var srcRow = y * job.BytesPerRow;
            var dstRow = y * stride;
            for (var x = 0; x < job.WidthPx; x++)
            {
                // Bit x of a row sits in byte x >> 3 under mask 0x80 >> (x & 7), so x = 10 tests
                // byte 1 with mask 0x20. A set bit becomes black (0) and a clear bit becomes white
                // (255), with alpha always opaque.
                var value = (job.RowPackedBits[srcRow + (x >> 3)] & (0x80 >> (x & 7))) != 0 ? (byte)0 : (byte)255;
                var o = dstRow + x * 4;
                pixels[o] = value;
                pixels[o + 1] = value;
                pixels[o + 2] = value;
                pixels[o + 3] = 255;
            }
        }
        return pixels;
    }
}
