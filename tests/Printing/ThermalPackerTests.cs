using System.Text;
using BRIVETIX.Printing.Drivers;
using BRIVETIX.Printing.Models;
using Xunit;

namespace BRIVETIX.Tests.Printing;

public class ThermalPackerTests
{
    // 9 x 2 dots, two bytes a row.
    private static MonoBitmap Bitmap() => new(9, 2, new byte[] { 0xA0, 0x80, 0x01, 0x00 }, 203);

    [Fact]
    public void EscPos_RasterKomutuIleSarar()
    {
        var raw = new EscPosBitImagePacker().Pack(Bitmap());

        Assert.Equal(new byte[]
        {
            0x1B, 0x40, 0x1D, 0x76, 0x30, 0x00, 0x02, 0x00, 0x02, 0x00,
            0xA0, 0x80, 0x01, 0x00, 0x0A
        }, raw);
    }

    [Fact]
    public void Zpl_BaytSayilariniVeriOnundeYazar()
    {
        // The command framing and the hex format come from the hidden string table; the byte
        // counts and bytes per row are the packer's own.
        var text = Encoding.ASCII.GetString(new ZplGraphicPacker().Pack(Bitmap()));

        Assert.Contains("4,4,2,", text);
    }

    [Theory]
    [InlineData(ThermalDriverKind.Zpl, "Herhangi", typeof(ZplGraphicPacker), true)]
    [InlineData(ThermalDriverKind.Tspl, "Herhangi", typeof(TsplGraphicPacker), true)]
    [InlineData(ThermalDriverKind.EscPos, "Herhangi", typeof(EscPosBitImagePacker), true)]
    [InlineData(ThermalDriverKind.Windows, "Herhangi", null, false)]
    [InlineData(ThermalDriverKind.Auto, " ", typeof(EscPosBitImagePacker), true)]
    public void Secici_IpucuVeyaBosAdaGorePaketleyiciSecer(ThermalDriverKind ipucu, string yazici, Type? beklenen, bool ham)
    {
        var profile = new PrintDeviceProfile { PrinterName = yazici, DriverHint = ipucu };

        Assert.Equal(beklenen, ThermalDriverSelector.SelectPacker(profile)?.GetType());
        Assert.Equal(ham, PrinterKindDetector.UsesRawThermal(profile));
    }
}
