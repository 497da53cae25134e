/*
 * Records one business event as a queued row. ClientEventId is the required dedup key, and
 * EventType is a required code of up to 32 characters. Most other columns are nullable, so an
 * event can leave them empty.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Bir "business event" — etiket baskı, ilaç okutma, login vb. Sunucuya
/// gönderilene kadar kuyrukta tutulur.
/// </summary>
[Table("RaporOlay")]
public sealed class LocalRaporOlay
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    /// <summary>UUIDv4 — server dedup anahtarı.</summary>
    [Required, MaxLength(36)]
    public string ClientEventId { get; set; } = string.Empty;

    public DateTime OccurredAtUtc { get; set; }

    [Required, MaxLength(32)]
    public string EventType { get; set; } = string.Empty;

    /// <summary>Null=yok; true=başarılı, false=başarısız.</summary>
    public bool? Success { get; set; }

    [MaxLength(64)]
    public string? EtiketTuru { get; set; }

    [MaxLength(128)]
    public string? PrinterName { get; set; }

    /// <summary>
    /// Copies defaults to 1 and CustomRecipe to false on a new instance, so both are always written
    /// even when they are not set.
    /// </summary>
    public int Copies { get; set; } = 1;

    public int? DurationMs { get; set; }

    [MaxLength(128)]
    public string? OperatorAd { get; set; }

    [MaxLength(64)]
    public string? Barkod { get; set; }

    [MaxLength(256)]
    public string? IlacAd { get; set; }

    [MaxLength(32)]
    public string? AtcGrupKod { get; set; }

    public bool CustomRecipe { get; set; }

    [MaxLength(512)]
    public string? TarifMetin { get; set; }

    [MaxLength(128)]
    public string? ErrorCode { get; set; }

    public int? SessionSeconds { get; set; }

    // ── Sync queue columns ──
    public bool Synced { get; set; }
    /// <summary>
    /// Together with Synced, these columns hold the upload queue state. A new row starts unsynced
    /// with zero attempts, and LastSyncError is capped at 512 characters.
    /// </summary>
    public DateTime? SyncedAtUtc { get; set; }
    public int SyncAttemptCount { get; set; }
    [MaxLength(512)] public string? LastSyncError { get; set; }
}
