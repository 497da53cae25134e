namespace BRIVETIX.Shared.Models.Responses;

/// <summary>
/// One training video of the client list. IzlemeDurum is an EgitimVideoIzlemeDurum value.
/// </summary>
public class ClientEgitimVideoItemResponse
{
    public int No { get; set; }
    public string Ad { get; set; } = string.Empty;
    public string? Aciklama { get; set; }
    public string? SureMetin { get; set; }
    public byte IzlemeDurum { get; set; }
    public string? KapakGorselYolu { get; set; }
    public string? VideoUrl { get; set; }
    public string? Modul { get; set; }
    public List<string>? Ogrenilecekler { get; set; }
    public DateTime? SonIzlemeTarih { get; set; }
    public DateTime? GuncellemeTarihi { get; set; }
}
