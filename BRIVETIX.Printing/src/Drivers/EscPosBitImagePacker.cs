/*
 * Writes a one-bit bitmap as a single ESC/POS byte stream. The stream holds an initialise command,
 * a raster command header with the width in bytes and height in dots, the row-packed bits
 * unchanged, and a closing line feed.
 */
using BRIVETIX.Printing.Models;

namespace BRIVETIX.Printing.Drivers;

/// <summary>
/// Packs a <see cref="MonoBitmap" /> as an ESC/POS raster image (the <c>GS v 0</c> normal-density
/// raster command) wrapped with <c>ESC @</c> (initialize) and a trailing line feed.
/// </summary>
public sealed class EscPosBitImagePacker : IThermalGraphicPacker {
    public Models.ThermalDriverKind Kind => Models.ThermalDriverKind.EscPos;

    public byte[] Pack(MonoBitmap bitmap) {
        var widthBytes = bitmap.BytesPerRow;
        var heightDots = bitmap.HeightPx;
        var pixels = bitmap.RowPackedBits;

        // The 16 spare bytes cover the 11 framing bytes written around the pixel data.
        using var ms = new MemoryStream(16 + pixels.Length);

        // ESC @ — reset the printer to a known state.
        ms.WriteByte(0x1B);
        ms.WriteByte(0x40);

        // GS v 0 m xL xH yL yH — raster bit image, m = 0 (normal density), little-endian dims.
        ms.WriteByte(0x1D);
        ms.WriteByte(0x76);
        ms.WriteByte(0x30);
        ms.WriteByte(0x00);
        // Each dimension is split into low byte then high byte: 72 bytes wide gives 0x48, 0x00,
        // and 300 dots high gives 0x2C, 0x01. Values above 65535 lose their upper bits.
        ms.WriteByte((byte)(widthBytes & 0xFF));
        ms.WriteByte((byte)((widthBytes >> 8) & 0xFF));
        ms.WriteByte((byte)(heightDots & 0xFF));
        ms.WriteByte((byte)((heightDots >> 8) & 0xFF));

        // Only widthBytes times heightDots bytes are copied; if RowPackedBits is shorter, Write
        // throws ArgumentException.
        ms.Write(pixels, 0, widthBytes * heightDots);

        // LF — force the buffered raster out.
        ms.WriteByte(0x0A);

        // ToArray returns just the written bytes, and it runs before the using declaration
        // disposes the stream.
        return ms.ToArray();
    }
}
