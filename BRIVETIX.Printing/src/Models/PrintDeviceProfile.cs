namespace BRIVETIX.Printing.Models;

/// <summary>
/// Yazıcı profili.
/// </summary>
public sealed class PrintDeviceProfile
{
    /// <summary>Windows yazıcı kuyruğu adı (USB ve paylaşılan yazıcılar).</summary>
    public string PrinterName { get; init; } = string.Empty;

    /// <summary>LAN'da yazıcı farklı bir host üzerindeyse Windows host adı.</summary>
    public string? HostComputerName { get; init; }

    /// <summary>Çoğu Zebra için 203, bazı modellerde 300.</summary>
    public int Dpi { get; init; } = 203;

    public string DeviceMode { get; init; } = "StandardLabel";

    public int LanPort { get; init; } = 19003;
    public ThermalDriverKind DriverHint { get; init; }
}
