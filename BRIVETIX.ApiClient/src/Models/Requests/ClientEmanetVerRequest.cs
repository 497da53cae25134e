/*
 * KuralTip is a byte, so its range is 0 to 255. ReceteNo is an int? here, and Ilaclar starts as an
 * empty, non-null list.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientEmanetVerRequest
{
    public string? IstemciAnahtar { get; set; }
    public byte KuralTip { get; set; }
    public DateTime Tarih { get; set; }
    public int? ReceteNo { get; set; }
    public string? EReceteNumara { get; set; }
    public List<ClientEmanetIlacItemRequest> Ilaclar { get; set; } = new();
}
