/*
 * One ICD-10 diagnosis attached to a prescription through the nullable ReceteNo foreign key;
 * LocalRecete exposes these rows as TanilarListesi.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Reçeteye bağlı ICD-10 tanı kaydı.
/// </summary>
[Table("Icd10Tanis")]
public sealed class LocalIcd10Tani
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int No { get; set; }

    public int? ReceteNo { get; set; }
    public string? Icd10Kodu { get; set; }
    public string? Tani { get; set; }
    public DateTime? Tarih { get; set; }

    [ForeignKey(nameof(ReceteNo))]
    public LocalRecete? Recete { get; set; }

    /// <summary>
    /// Durum is nullable but starts as true on each new instance.
    /// </summary>
    public bool? Durum { get; set; } = true;
}
