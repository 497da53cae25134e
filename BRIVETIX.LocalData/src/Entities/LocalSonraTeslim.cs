/*
 * Holds one deferred delivery record with its drug lines and audit history. The child tables point
 * to it through a non-nullable SonraTeslimId, so every child row needs a parent.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Sonra teslim kaydı; ilaç satırları ve geçmişi ile birlikte tutulur.
/// </summary>
[Table("SonraTeslim")]
public sealed class LocalSonraTeslim
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    /// <summary>
    /// SequenceNumber is an integer separate from the identity Id, and the database does not
    /// generate it.
    /// </summary>
    public int SequenceNumber { get; set; }

    [MaxLength(64)]
    public string? ReceteNo { get; set; }

    [MaxLength(200)]
    public string? HastaAdSoyad { get; set; }

    [MaxLength(40)]
    public string? Telefon { get; set; }

    /// <summary>
    /// KalanTutar is stored as text of up to 40 characters, not as a decimal.
    /// </summary>
    [MaxLength(40)]
    public string? KalanTutar { get; set; }

    [MaxLength(200)]
    public string? ListSubtitle { get; set; }

    public bool IsDelivered { get; set; }

    public int PrintCopyCount { get; set; } = 2;

    public DateTime CreatedAt { get; set; } = DateTime.Now;
    public DateTime UpdatedAt { get; set; } = DateTime.Now;

    public List<LocalSonraTeslimIlac> Ilaclar { get; set; } = new();

    /// <summary>Audit history.</summary>
    public List<LocalSonraTeslimHistory> History { get; set; } = new();
}
