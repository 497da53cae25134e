/*
 * Stores one crash report as a row queued for upload. The identity Id is assigned by the database
 * on insert, while ClientCrashId is a required string of up to 36 characters used as a separate
 * key.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Unhandled exception raporu; sunucuya gönderilene kadar kuyrukta tutulur.
/// </summary>
[Table("CokmeRapor")]
public sealed class LocalCokmeRapor
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    public DateTime OccurredAtUtc { get; set; }

    [MaxLength(256)]
    public string? ExceptionType { get; set; }

    [MaxLength(2000)]
    public string? Message { get; set; }

    public string? StackTrace { get; set; }

    [MaxLength(64)]
    public string? AppVersion { get; set; }

    [MaxLength(128)]
    public string? OsVersion { get; set; }

    /// <summary>Server tarafından dedup için kullanılan UUIDv4.</summary>
    [Required, MaxLength(36)]
    public string ClientCrashId { get; set; } = string.Empty;

    /// <summary>
    /// Synced and SyncAttemptCount start at false and 0 on a new instance, so a fresh report counts
    /// as pending until they are set.
    /// </summary>
    public bool Synced { get; set; }
    public DateTime? SyncedAtUtc { get; set; }
    public int SyncAttemptCount { get; set; }
    [MaxLength(512)] public string? LastSyncError { get; set; }
}
