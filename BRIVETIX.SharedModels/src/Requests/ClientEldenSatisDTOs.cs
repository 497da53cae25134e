/*
 * Request shapes for saving an EldenSatis record: one header payload plus a list of item payloads,
 * sent under one IstemciAnahtar. Every payload field is nullable, so these shapes do not require
 * any value to be present.
 */
using BRIVETIX.Shared.Models.Security;

namespace BRIVETIX.Shared.Models.Requests;

public class ClientEldenSatisKaydetRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    public ClientEldenSatisPayload EldenSatis { get; set; } = new();
    public List<ClientEldenSatisIlacPayload> Ilaclar { get; set; } = new();
}

public class ClientEldenSatisPayload
{
    public DateTime? Tarih { get; set; }
    public decimal? ToplamTutar { get; set; }
    public int? SatisKaynagi { get; set; }
}

public class ClientEldenSatisIlacPayload
{
    public string? Barkod { get; set; }
    public string? Karekod { get; set; }
    public string? Ad { get; set; }
    /// <summary>
    /// Adet is typed as a string, unlike the decimal Tutar beside it.
    /// </summary>
    public string? Adet { get; set; }
    public decimal? Tutar { get; set; }
    public string? Doz { get; set; }
    public string? Periyot { get; set; }
}
