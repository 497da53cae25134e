/*
 * Builds one byte array from three parts: an ASCII header assembled from string-table pieces, the
 * raster bytes bit-inverted, and an ASCII tail. The header carries the label size in millimetres,
 * computed from pixels and Dpi. It also carries the raster width in bytes and the height in dots,
 * so the data section is exactly BytesPerRow times HeightPx bytes long.
 */
using System.Globalization;
using System.Text;
using BRIVETIX.Printing.Models;

namespace BRIVETIX.Printing.Drivers;

/// <summary>
/// Packs a <see cref="MonoBitmap" /> as a TSPL bitmap command. Unlike ZPL, the raster bytes are
/// shipped as raw (inverted) bytes instead of ASCII-hex.
/// </summary>
public sealed class TsplGraphicPacker : IThermalGraphicPacker {
    public Models.ThermalDriverKind Kind => Models.ThermalDriverKind.Tspl;

    public byte[] Pack(MonoBitmap bitmap) {
        // Converts pixels to millimetres at 25.4 mm per inch: 406 px at 203 dpi gives 50.8 mm. The
        // arithmetic is done in double, so a zero Dpi yields Infinity or NaN rather than throwing.
        var widthMm = bitmap.WidthPx * 25.4 / bitmap.Dpi;
        var heightMm = bitmap.HeightPx * 25.4 / bitmap.Dpi;
        var widthBytes = bitmap.BytesPerRow;
        var heightDots = bitmap.HeightPx;
        var pixels = bitmap.RowPackedBits;
        var dataLength = widthBytes * heightDots;

        var header = new StringBuilder(192);
        header.Append(Localization.StringTable.GetString90());
        // Invariant culture keeps a dot as the decimal separator whatever the machine's locale.
        header.Append(widthMm.ToString(Localization.StringTable.GetString91(), CultureInfo.InvariantCulture));
        header.Append(Localization.StringTable.GetString92());
        header.Append(heightMm.ToString(Localization.StringTable.GetString91(), CultureInfo.InvariantCulture));
        header.Append(Localization.StringTable.GetString93());
        header.Append(Localization.StringTable.GetString94());
        header.Append(Localization.StringTable.GetString95());
        header.Append(Localization.StringTable.GetString96());
        header.Append(Localization.StringTable.GetString97());
        header.Append(Localization.StringTable.GetString98());
        header.Append(Localization.StringTable.GetString99());
        header.Append(FormattableString.Invariant($"{Localization.StringTable.GetString100()}{widthBytes}{Localization.StringTable.GetString101()}{heightDots}{Localization.StringTable.GetString102()}"));

        var headerBytes = Encoding.ASCII.GetBytes(header.ToString());
        var tail = Encoding.ASCII.GetBytes(Localization.StringTable.GetString103());
        // The array is sized exactly for header, data and tail, so the copies and loop below write
        // every slot. For example, 51 bytes per row and 400 dots give 20400 data bytes.
        var payload = new byte[headerBytes.Length + dataLength + tail.Length];
        Buffer.BlockCopy(headerBytes, 0, payload, 0, headerBytes.Length);
        var writeOffset = headerBytes.Length;
        // Each byte is bit-inverted, so a set bit in RowPackedBits is sent cleared and vice versa.
        // The loop reads dataLength bytes, so a shorter RowPackedBits throws
        // IndexOutOfRangeException.
        for (var i = 0; i < dataLength; ++i) {
            payload[writeOffset + i] = (byte)~pixels[i];
        }
        Buffer.BlockCopy(tail, 0, payload, writeOffset + dataLength, tail.Length);

        return payload;
    }
}
