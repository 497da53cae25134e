/*
 * Request shape pairing an IstemciAnahtar value with a batch of ClientCokmeRaporDto items.
 */
using BRIVETIX.Shared.Models.Security;

namespace BRIVETIX.Shared.Models.Requests;

public class ClientCokmeRaporIngestRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    public List<ClientCokmeRaporDto> Crashes { get; set; } = new();
}
