/*
 * One drug line of a prescription, linked by the nullable ReceteNo foreign key. The
 * Onceki-prefixed columns mirror Barkod, Adet, Doz, Periyot, Rapor and Ad with the same string
 * types.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Reçeteye bağlı ilaç satırı.
/// </summary>
[Table("ReceteIlacs")]
public sealed class LocalReceteIlac
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int No { get; set; }

    public int? ReceteNo { get; set; }
    public string? Barkod { get; set; }
    /// <summary>
    /// Adet, Periyot and Doz are stored as free text, not numbers, so the database does no numeric
    /// checks on them.
    /// </summary>
    public string? Adet { get; set; }
    public string? Periyot { get; set; }
    public string? Doz { get; set; }
    public string? Ad { get; set; }
    public decimal? Tutar { get; set; }

    public decimal? Fark { get; set; }
    public string? Rapor { get; set; }
    public DateTime? VerilecebilecegiTarih { get; set; }
    public string? Mesaj { get; set; }

    public DateTime? Tarih { get; set; }

    [ForeignKey(nameof(ReceteNo))]
    public LocalRecete? Recete { get; set; }

    /// <summary>
    /// Durum defaults to true on a new instance, while BarkodIslem has no default and starts null.
    /// </summary>
    public bool? Durum { get; set; } = true;

    public bool? BarkodIslem { get; set; }

    public string? OncekiBarkod { get; set; }
    public string? OncekiAdet { get; set; }
    public string? OncekiDoz { get; set; }
    public string? OncekiPeriyot { get; set; }
    public string? OncekiRapor { get; set; }

    public string? OncekiAd { get; set; }

    /// <summary>
    /// IlacDegisiklikTipi is free text with no length limit.
    /// </summary>
    public string? IlacDegisiklikTipi { get; set; }
}
