/*
 * Wire format of the network print service: one JSON message per line, and raw print data as
 * base64 text of its gzip compression.
 */
using System.IO.Compression;
using System.Text.Json;

namespace BRIVETIX.Printing.Infrastructure;

public static class LanPrintCodec
{
    public static string EncodeLine(LanPrintMessage message) => JsonSerializer.Serialize(message);

    public static LanPrintMessage DecodeLine(string line)
        => JsonSerializer.Deserialize<LanPrintMessage>(line) ?? throw new InvalidDataException("Boş mesaj.");

    public static string CompressPayload(byte[] raw)
    {
        using var ms = new MemoryStream();
        using (var gzip = new GZipStream(ms, CompressionLevel.Optimal))
        {
            gzip.Write(raw, 0, raw.Length);
        }

        return Convert.ToBase64String(ms.ToArray());
    }

    public static byte[] DecompressPayload(string payloadBase64Gzip)
    {
        using var gzip = new GZipStream(new MemoryStream(Convert.FromBase64String(payloadBase64Gzip)), CompressionMode.Decompress);
        using var ms = new MemoryStream();
        gzip.CopyTo(ms);
        return ms.ToArray();
    }
}
