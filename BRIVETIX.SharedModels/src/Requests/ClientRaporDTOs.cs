/*
 * Request shapes for sending a batch of ClientRaporOlayDto events under one IstemciAnahtar. Each
 * event carries a ClientEventId, an EventType and a UTC time, plus optional printing, product,
 * error and session details.
 */
using BRIVETIX.Shared.Models.Security;

namespace BRIVETIX.Shared.Models.Requests;

public class ClientRaporOlayIngestRequest
{
    [BrivetixEncryptField]
    public string IstemciAnahtar { get; set; } = string.Empty;
    public List<ClientRaporOlayDto> Events { get; set; } = new();
}

public class ClientRaporOlayDto
{
    public string ClientEventId { get; set; } = string.Empty;
    public string EventType { get; set; } = string.Empty;
    public DateTime OccurredAtUtc { get; set; }
    public bool? Success { get; set; }
    public string? EtiketTuru { get; set; }
    public string? PrinterName { get; set; }
    public int? DurationMs { get; set; }
    /// <summary>
    /// Starts at 1 rather than 0, so an event built without setting it counts as one copy.
    /// </summary>
    public int Copies { get; set; } = 1;
    public string? OperatorAd { get; set; }
    public string? Barkod { get; set; }
    public string? IlacAd { get; set; }
    public string? AtcGrupKod { get; set; }
    public bool CustomRecipe { get; set; }
    public string? TarifMetin { get; set; }
    public string? ErrorCode { get; set; }
    public int? SessionSeconds { get; set; }
}
