/*
 * Request shape carrying a DestekTalepNo, a non-null Durum string and an optional Aciklama.
 */
using BRIVETIX.Shared.Models.Security;

namespace BRIVETIX.Shared.Models.Requests;

public class ClientDestekTalepDurumRequest
{
    [BrivetixEncryptField]
    public string? IstemciAnahtar { get; set; }
    public int DestekTalepNo { get; set; }
    public string Durum { get; set; } = string.Empty;
    public string? Aciklama { get; set; }
}
