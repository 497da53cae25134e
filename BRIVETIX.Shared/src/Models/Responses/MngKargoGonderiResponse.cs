/*
 * One shipment row per store order for the list API: a required reference, optional shipment,
 * invoice, barcode and tracking ids, a status string, the last error and the last sync time.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>MNG Dispatch <c>MngKargoGonderi</c> — API listesi.</summary>
public class MngKargoGonderiResponse
{
    public int No { get; set; }
    public int MagazaSiparisNo { get; set; }
    public string ReferenceId { get; set; } = string.Empty;
    public string? ShipmentId { get; set; }
    public string? InvoiceId { get; set; }
    public string? Barkod { get; set; }
    public string? TakipNo { get; set; }
    public string Durum { get; set; } = string.Empty;
    public string? LastError { get; set; }
    /// <summary>
    /// Only a flag; the label text itself is not carried in this row.
    /// </summary>
    public bool HasEtiket { get; set; }
    public string Tasiyici { get; set; } = ic.iu.Fa();
    public DateTime OlusturmaTarihi { get; set; }
    public DateTime? LastSyncAt { get; set; }
}
