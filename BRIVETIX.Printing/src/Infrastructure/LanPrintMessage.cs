namespace BRIVETIX.Printing.Infrastructure;

/// <summary>
/// Ağ baskı servisinde istemci ile ana bilgisayar arasında giden tek mesaj.
/// </summary>
public sealed class LanPrintMessage
{
    public string Tip { get; set; } = string.Empty;
    public string? MakineAdi { get; set; }
    public string? Istemci { get; set; }
    public bool Ok { get; set; }
    public string? Mesaj { get; set; }

    /// <summary>Ham baskı verisi: gzip ile sıkıştırılmış, base64 metin.</summary>
    public string? PayloadBase64Gzip { get; set; }
}
