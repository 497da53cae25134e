/*
 * Request shape carrying an IstemciAnahtar with an optional StartUtc and EndUtc window.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class ClientRaporOzetPullRequest
{
    [Security.BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    public DateTime? StartUtc { get; set; }
    public DateTime? EndUtc { get; set; }
}
