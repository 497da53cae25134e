using BRIVETIX.Printing.Imaging;
using Xunit;

namespace BRIVETIX.Tests.Printing;

public class BgraToMonoConverterTests
{
    private static void Set(byte[] px, int stride, int x, int y, byte r, byte g, byte b)
    {
        var i = y * stride + x * 4;
        (px[i], px[i + 1], px[i + 2], px[i + 3]) = (b, g, r, 255);
    }

    [Fact]
    public void Convert_EsikAltiPikselleriMsbOndeSiyahBitYapar()
    {
        // 9 px wide, 2 rows, stride padded by 4 zero (black) bytes that must not be read.
        const int stride = 9 * 4 + 4;
        var px = new byte[stride * 2];
        for (var y = 0; y < 2; y++)
            for (var x = 0; x < 9; x++)
                Set(px, stride, x, y, 255, 255, 255);
        Set(px, stride, 0, 0, 0, 0, 0);
        Set(px, stride, 2, 0, 127, 127, 127); // luminance 127 < 128: black
        Set(px, stride, 3, 0, 128, 128, 128); // luminance 128: white
        Set(px, stride, 8, 0, 0, 0, 0);       // ninth pixel: MSB of the second byte
        Set(px, stride, 7, 1, 255, 0, 0);     // red weighs 77/256: black

        var mono = BgraToMonoConverter.Convert(px, 9, 2, stride, 203);

        Assert.Equal(2, mono.BytesPerRow);
        Assert.Equal(new byte[] { 0xA0, 0x80, 0x01, 0x00 }, mono.RowPackedBits);
    }

    [Fact]
    public void ConvertDownsampleToSize_KutuOrtalamasiniEsikler()
    {
        // 4x2 -> 2x1: the left box is half black (mean 127 < 148), the right one a quarter (191).
        var px = new byte[4 * 4 * 2];
        for (var i = 0; i < px.Length; i++) px[i] = 255;
        Set(px, 16, 0, 0, 0, 0, 0);
        Set(px, 16, 1, 1, 0, 0, 0);
        Set(px, 16, 3, 1, 0, 0, 0);

        var mono = BgraToMonoConverter.ConvertDownsampleToSize(px, 4, 2, 16, 2, 1, 203);

        Assert.Equal(new byte[] { 0x80 }, mono.RowPackedBits);
    }
}
