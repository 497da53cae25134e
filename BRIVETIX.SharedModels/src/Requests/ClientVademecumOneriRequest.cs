using System.Collections.Generic;
using BRIVETIX.Shared.Models.Security;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// POST JSON: isteğe bağlı <c>IstemciAnahtar</c> + barkod listesi.
/// </summary>
public class ClientVademecumOneriRequest
{
    /// <summary>Panel’deki İstemci Anahtarı.</summary>
    [BrivetixEncryptField]
    public string? IstemciAnahtar { get; set; }

    public List<string>? Barkodlar { get; set; }
}
