/*
 * Holds one color page as a BGRA byte buffer, along with its pixel size, resolution and physical
 * size in millimetres. The GDI transport turns it into a bitmap and sizes the paper from the
 * millimetre values.
 */
using System;

namespace BRIVETIX.Printing.Models;

/// <summary>
/// GDI path'de kullanılan renkli raster.
/// <b>Bu sınıf hiçbir dither algoritması içermez.</b>
///
/// Piksel formatı: BGRA8888, row-major, top-down.
/// </summary>
public sealed class ColorRasterPage
{
    public ColorRasterPage(int widthPx, int heightPx, int dpi, byte[] bgraPixels,
        double widthMm, double heightMm)
    {
        if (widthPx <= 0) throw new ArgumentOutOfRangeException(nameof(widthPx));
        if (heightPx <= 0) throw new ArgumentOutOfRangeException(nameof(heightPx));
        Dpi = dpi <= 0 ? 300 : dpi;
        WidthPx = widthPx;
        HeightPx = heightPx;
        // A missing physical size is derived from pixels and DPI: 1200 px at the 300 DPI default
        // gives 1200 × 25.4 / 300 = 101.6 mm.
        WidthMm = widthMm > 0 ? widthMm : widthPx * 25.4 / Dpi;
        HeightMm = heightMm > 0 ? heightMm : heightPx * 25.4 / Dpi;
        Stride = widthPx * 4;
        ArgumentNullException.ThrowIfNull(bgraPixels);
        if (bgraPixels.Length < Stride * heightPx)
            throw new ArgumentException("BGRA pixel buffer is smaller than width × height × 4.", nameof(bgraPixels));
        BgraPixels = bgraPixels;
    }

    public int WidthPx { get; }
    public int HeightPx { get; }
    public int Dpi { get; }
    public int Stride { get; }
    public byte[] BgraPixels { get; }
    public double WidthMm { get; }
    public double HeightMm { get; }
}
