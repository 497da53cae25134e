/*
 * Holds a one-bit image whose rows are each padded to whole bytes; DPI falls back to 203 when it
 * is not positive.
 */
using System;

namespace BRIVETIX.Printing.Models;

/// <summary>
/// Siyah/beyaz bitmap ortak temsili: satır başı MSB önde paketli, siyah bit=1.
/// </summary>
public sealed class MonoBitmap
{
    public MonoBitmap(int widthPx, int heightPx, byte[] rowPackedBits, int dpi)
    {
        if (widthPx <= 0) throw new ArgumentOutOfRangeException(nameof(widthPx));
        if (heightPx <= 0) throw new ArgumentOutOfRangeException(nameof(heightPx));
        WidthPx = widthPx;
        HeightPx = heightPx;
        Dpi = dpi <= 0 ? 203 : dpi;
        // Rows round up to whole bytes: a row 10 px wide needs (10 + 7) / 8 = 2 bytes, leaving the
        // last 6 bits of each row as padding.
        BytesPerRow = (widthPx + 7) / 8;
        var required = BytesPerRow * heightPx;
        if (rowPackedBits.Length < required)
            throw new ArgumentException($"Expected {required} bytes, got {rowPackedBits.Length}.", nameof(rowPackedBits));
        RowPackedBits = rowPackedBits;
    }

    public int WidthPx { get; }
    public int HeightPx { get; }
    public int Dpi { get; }
    public int BytesPerRow { get; }
    public byte[] RowPackedBits { get; }
}
