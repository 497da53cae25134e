/*
 * Turns a one-bit bitmap into ASCII command bytes. ToHex formats the whole row-packed bit array,
 * and the result is wrapped between string-table prefix and suffix strings. The byte count,
 * written twice, and the bytes per row go in front of the data as comma-separated fields.
 */
using System.Text;
using BRIVETIX.Printing.Models;

namespace BRIVETIX.Printing.Drivers;

/// <summary>
/// Packs a <see cref="MonoBitmap" /> as a Zebra Programming Language (ZPL) graphic field with
/// ASCII-hex data.
/// </summary>
public sealed class ZplGraphicPacker : IThermalGraphicPacker {
    public Models.ThermalDriverKind Kind => Models.ThermalDriverKind.Zpl;

    public byte[] Pack(MonoBitmap bitmap) {
        var hex = ToHex(bitmap.RowPackedBits);
        // For example, 25 bytes per row and 100 rows give 2500, which is written as
        // "2500,2500,25," before the data. ToHex formats every byte of RowPackedBits, not just
        // these totalBytes.
        var totalBytes = bitmap.BytesPerRow * bitmap.HeightPx;

        // The 128 extra characters leave room for the fixed strings and numeric fields around the
        // hex.
        var sb = new StringBuilder(hex.Length + 128);
        sb.Append(Localization.StringTable.GetString84());
        sb.Append(Localization.StringTable.GetString85());
        sb.Append(Localization.StringTable.GetString86());
        sb.Append(totalBytes);
        sb.Append(',');
        sb.Append(totalBytes);
        sb.Append(',');
        sb.Append(bitmap.BytesPerRow);
        sb.Append(',');
        sb.Append(hex);
        sb.Append(Localization.StringTable.GetString87());
        sb.Append(Localization.StringTable.GetString88());
        return Encoding.ASCII.GetBytes(sb.ToString());
    }

    private static string ToHex(byte[] data) {
        var sb = new StringBuilder(data.Length * 2);
        foreach (var b in data) {
            sb.Append(b.ToString(Localization.StringTable.GetString89()));
        }
        return sb.ToString();
    }
}
