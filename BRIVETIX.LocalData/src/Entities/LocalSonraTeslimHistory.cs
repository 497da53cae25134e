/*
 * One history entry of a LocalSonraTeslim record, tied by a non-nullable SonraTeslimId. Timestamp
 * defaults to local time at construction.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Sonra teslim kaydının geçmiş satırı.
/// </summary>
[Table("SonraTeslimHistory")]
public sealed class LocalSonraTeslimHistory
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    public int SonraTeslimId { get; set; }

    [MaxLength(120)]
    public string Title { get; set; } = string.Empty;

    public DateTime Timestamp { get; set; } = DateTime.Now;

    /// <summary>
    /// IsLatest is a plain flag; nothing here ensures that only one entry per record has it set.
    /// </summary>
    public bool IsLatest { get; set; }

    [ForeignKey(nameof(SonraTeslimId))]
    public LocalSonraTeslim? SonraTeslim { get; set; }
}
