/*
 * Caches a firm-level report summary as JSON, keyed by the integer FirmaNo, along with the UTC
 * date range it was computed for.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using App.Strings;

namespace BRIVETIX.LocalData.Entities;

/// <summary>
/// Firma-bazlı rapor özetinin ve hesaplandığı tarih aralığının cache kaydı.
/// </summary>
[Table("RaporOzetFirma")]
public sealed class LocalRaporOzetFirma
{
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public int Id { get; set; }

    public int FirmaNo { get; set; }

    /// <summary>
    /// The required payload gets its default text from StringPool, so a new record never starts
    /// with null here.
    /// </summary>
    [Required]
    public string JsonPayload { get; set; } = StringPool.GetText137();

    /// <summary>UTC zamanı.</summary>
    public DateTime UpdatedAtUtc { get; set; }

    public DateTime? RangeStartUtc { get; set; }

    public DateTime? RangeEndUtc { get; set; }
}
