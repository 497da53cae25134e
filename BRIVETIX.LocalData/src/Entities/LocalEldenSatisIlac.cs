/*
 * One drug line of an over-the-counter receipt; EldenSatisNo is a nullable foreign key to
 * LocalEldenSatis, so a line can exist without a parent receipt.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Reçetesiz satış fişine bağlı ilaç satırı.
/// </summary>
[Table("EldenSatisIlacs")]
public sealed class LocalEldenSatisIlac
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int No { get; set; }

    public int? EldenSatisNo { get; set; }
    public string? Barkod { get; set; }
    public string? Karekod { get; set; }
    public string? Ad { get; set; }
    public string? Adet { get; set; }

    public decimal? Tutar { get; set; }

    public string? Doz { get; set; }
    public string? Periyot { get; set; }
    public DateTime? Tarih { get; set; }

    [ForeignKey(nameof(EldenSatisNo))]
    public LocalEldenSatis? EldenSatis { get; set; }

    /// <summary>
    /// Durum defaults to true on a new instance, unlike the parent receipt's Durum, which starts
    /// null.
    /// </summary>
    public bool? Durum { get; set; } = true;
}
