using BRIVETIX.Shared.Models.Security;

namespace BRIVETIX.Shared.Models.Requests;

/// <summary>
/// POST JSON gövdesi: <c>IstemciAnahtar</c> (<c>BrivetixEncryptField</c>) — path’te açık anahtar yok.
/// </summary>
public class ClientSozlesmePdfRequest
{
    /// <summary>Panel’deki İstemci Anahtarı (<c>Istemciler.Anahtar</c>).</summary>
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; }

    public int SozlesmeVersiyonNo { get; set; }
}
