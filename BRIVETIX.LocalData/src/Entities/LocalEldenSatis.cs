using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Reçetesiz "Elden Satış" fişi.
/// </summary>
[Table("EldenSatis")]
public sealed class LocalEldenSatis
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int No { get; set; }

    public bool? Durum { get; set; }
    public DateTime? Tarih { get; set; }
    public decimal? ToplamTutar { get; set; }

    // ── Sunucuya gönder metadata'sı ──
    /// <summary>null=bekliyor, true=sunucu kabul etti, false=sunucu reddetti.</summary>
    public bool? SunucuyaGonderilmeDurum { get; set; }

    public DateTime? SunucuyaGonderilmeTarih { get; set; }

    public int? SunucuyaGonderilmeDenemesi { get; set; }

    public string? SunucuyaGonderilmeHataMesaji { get; set; }

    // ── Satış kaynağı metadata'sı ──
    /// <summary>
    /// Fişin hangi ekrandan/akıştan geldiği.
    /// </summary>
    public int? SatisKaynagi { get; set; }

    public int? SunucuEldenSatisNo { get; set; }

    public List<LocalEldenSatisIlac> Ilaclar { get; set; } = new();
}
