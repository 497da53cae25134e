namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// Describes one drug line. Adet, Periyot and Doz are strings, while Tutar and Fark are decimals
/// that default to zero. ClientReceteIlacDetayResponse has Tutar and Fark as nullable values, and
/// it has no BarkodIslem.
/// </summary>
public class ClientReceteIlacPayload
{
    public string? Barkod { get; set; }
    public string? Adet { get; set; }
    public string? Periyot { get; set; }
    public string? Doz { get; set; }
    public string? Ad { get; set; }
    public decimal Tutar { get; set; }
    public decimal Fark { get; set; }
    public string? Rapor { get; set; }
    public DateTime? VerilecebilecegiTarih { get; set; }
    public string? Mesaj { get; set; }
    public bool BarkodIslem { get; set; }
}
