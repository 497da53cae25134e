/*
 * Sends a barcode, free text in Aciklama, and six independent bool flags. Each flag defaults to
 * false, so a flag the caller never sets goes out unmarked.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientIlacGeriBildirimRequest
{
    public string? IstemciAnahtar { get; set; }
    public string? Barkod { get; set; }
    public string? Aciklama { get; set; }
    public bool AcTokYanlis { get; set; }
    public bool YemekEtkilesimiYanlis { get; set; }
    public bool UvhYanlis { get; set; }
    public bool KullanimSekliYanlis { get; set; }
    public bool KullanimAmaciYanlis { get; set; }
    public bool IlacAdiYanlis { get; set; }
}
