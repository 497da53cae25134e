/*
 * Turns a 32-bit BGRA pixel buffer into a packed 1-bit image in which a set bit marks a dark
 * pixel, either at the same size or scaled to a target size. Both methods compute the same integer
 * luminance and pack bits most significant bit first. The scaling method averages luminance over a
 * box of source pixels and hands equal-size requests to Convert.
 */
using BRIVETIX.Printing.Models;

namespace BRIVETIX.Printing.Imaging;

/// <summary>
/// GDI+ BGRA bitmap çıktısını 1 bitlik monokrom görüntüye (MSB) çevirir.
/// </summary>
public static class BgraToMonoConverter
{
    /// <param name="bgraPixels">GDI+ Format32bppArgb / BitmapData.Scan0 (tipik BGRA).</param>
    /// <param name="threshold">Ağırlıklı parlaklık (77R+150G+29B)/256 bu eşiğin altındaysa siyah kabul edilir.</param>
    public static MonoBitmap Convert(
        byte[] bgraPixels,
        int width,
        int height,
        int stride,
        int dpi,
        byte threshold = 128)
    {
        ArgumentNullException.ThrowIfNull(bgraPixels);

        if (width <= 0 || height <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(width));
        }

        // Each output row is padded to whole bytes: a width of 10 needs (10+7)/8 = 2 bytes, and
        // the last 6 bits stay 0 (white).
        var bytesPerRow = (width + 7) / 8;
        var mono = new byte[bytesPerRow * height];

        for (var y = 0; y < height; y++)
        {
            // Rows are addressed by stride rather than width*4, so any padding at the end of each
            // source row is skipped.
            int rowBase = y * stride;
            int outRow = y * bytesPerRow;
            for (var x = 0; x < width; x++)
            {
                var i = rowBase + x * 4;
                // A pixel whose bytes lie past the end of the buffer ends that row early, and the
                // rest of the row stays white. The alpha byte at i+3 is never read.
                if (i + 2 >= bgraPixels.Length)
                {
                    break;
                }

                byte b = bgraPixels[i];
                byte g = bgraPixels[i + 1];
                byte r = bgraPixels[i + 2];
                // The weights sum to 256, so the shift keeps the result in 0..255. Pure white
                // gives 255, and a mid gray of 128 in every channel gives 128, which is not below
                // the default threshold and so stays white.
                var lum = (r * 77 + g * 150 + b * 29) >> 8;
                if (lum < threshold)
                {
                    // Bits are placed most significant first: x = 10 lands in byte 1 with mask
                    // 0x80 >> 2 = 0x20.
                    var bit = 0x80 >> (x & 7);
                    mono[outRow + (x >> 3)] |= (byte)bit;
                }
            }
        }

        return new MonoBitmap(width, height, mono, dpi);
    }

    /// <summary>Yüksek çözünürlüklü raster üzerinden hedef boyuta kutu örneklemesiyle (hafif “blur” ile) eşikleme.</summary>
    public static MonoBitmap ConvertDownsampleToSize(
        byte[] bgraPixels,
        int srcWidth,
        int srcHeight,
        int srcStride,
        int dstWidth,
        int dstHeight,
        int targetDpi,
        byte threshold = 148)
    {
        ArgumentNullException.ThrowIfNull(bgraPixels);
        if (srcWidth <= 0 || srcHeight <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(srcWidth));
        }

        if (dstWidth <= 0 || dstHeight <= 0)
        {
            throw new ArgumentOutOfRangeException(nameof(dstWidth));
        }

        // When the sizes are equal, box averaging is skipped and Convert is reused, with this
        // method's threshold (148 by default) passed through.
        if (srcWidth == dstWidth && srcHeight == dstHeight)
        {
            return Convert(bgraPixels, srcWidth, srcHeight, srcStride, targetDpi, threshold);
        }

        var bytesPerRow = (dstWidth + 7) / 8;
        var mono = new byte[bytesPerRow * dstHeight];

        for (var dy = 0; dy < dstHeight; dy++)
        {
            var outRow = dy * bytesPerRow;
            // Each destination row maps to the source rows [sy0, sy1). Shrinking 300 to 100 gives
            // dy = 5 the rows 15..17. Math.Max keeps at least one source row when enlarging, so 50
            // to 100 gives dy = 1 only row 0.
            var sy0 = dy * srcHeight / dstHeight;
            var sy1 = Math.Max(sy0 + 1, (dy + 1) * srcHeight / dstHeight);
            if (sy1 > srcHeight)
            {
                sy1 = srcHeight;
            }

            for (var dx = 0; dx < dstWidth; dx++)
            {
                var sx0 = dx * srcWidth / dstWidth;
                var sx1 = Math.Max(sx0 + 1, (dx + 1) * srcWidth / dstWidth);
                if (sx1 > srcWidth)
                {
                    sx1 = srcWidth;
                }

                // The sum is a long so that large boxes cannot overflow the total.
                long sum = 0;
                var n = 0;
                for (var sy = sy0; sy < sy1; sy++)
                {
                    var rowBase = sy * srcStride;
                    for (var sx = sx0; sx < sx1; sx++)
                    {
                        var i = rowBase + sx * 4;
                        if (i + 2 >= bgraPixels.Length)
                        {
                            break;
                        }

                        byte b = bgraPixels[i];
                        byte g = bgraPixels[i + 1];
                        byte r = bgraPixels[i + 2];
                        sum += (r * 77 + g * 150 + b * 29) >> 8;
                        n++;
                    }
                }

                // A box whose every pixel lies past the buffer has no samples, so it stays white
                // and no division by zero happens.
                if (n == 0)
                {
                    continue;
                }

                // The average is truncated toward zero before it is compared with the threshold.
                var lum = (int)(sum / n);
                if (lum < threshold)
                {
                    var bit = 0x80 >> (dx & 7);
                    mono[outRow + (dx >> 3)] |= (byte)bit;
                }
            }
        }

        return new MonoBitmap(dstWidth, dstHeight, mono, targetDpi);
    }
}
