/*
 * Save result; ReceteNo is an int here, whereas the payload and detail types carry ReceteNo as a
 * string.
 */
namespace BRIVETIX.Shared.Models.Responses;

public class ClientReceteKaydetResponse
{
    public int ReceteNo { get; set; }
    public int Versiyon { get; set; }
    public bool YeniKayit { get; set; }
    public string? EReceteNumara { get; set; }
    public string? SahipAdSoyad { get; set; }
    public string? Mesaj { get; set; }
}
