/*
 * One drug line of a LocalSonraTeslim record. DrugTitle is non-nullable and up to 300 characters,
 * and Quantity is a plain integer.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Sonra teslim kaydına bağlı ilaç satırı.
/// </summary>
[Table("SonraTeslimIlac")]
public sealed class LocalSonraTeslimIlac
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    public int SonraTeslimId { get; set; }

    [MaxLength(300)]
    public string DrugTitle { get; set; } = string.Empty;

    public int Quantity { get; set; }

    /// <summary>
    /// SourceDrugKey is optional text of up to 300 characters.
    /// </summary>
    [MaxLength(300)]
    public string? SourceDrugKey { get; set; }

    /// <summary>
    /// SortOrder has no default, so it is 0 unless set.
    /// </summary>
    public int SortOrder { get; set; }

    [ForeignKey(nameof(SonraTeslimId))]
    public LocalSonraTeslim? SonraTeslim { get; set; }
}
