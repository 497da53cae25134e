/*
 * Update list row: the detail without the changelog, storage path and hash, keeping the file name,
 * size and status.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>UygulamaGuncelleme — Backoffice/uygulama-guncellemeleri liste satırı.</summary>
public class UygulamaGuncellemeListItemResponse
{
    public int No { get; set; }
    public string? Surum { get; set; }
    public string? Kanal { get; set; }
    public string? Platform { get; set; }
    public string? Arch { get; set; }
    public string? Aciklama { get; set; }
    public string? DosyaAdi { get; set; }
    /// <summary>
    /// Kept as long to match the detail, so large file sizes do not overflow.
    /// </summary>
    public long? DosyaBoyutu { get; set; }
    public DateTime? YuklenmeTarihi { get; set; }
    public DateTime? Tarih { get; set; }
    public short? Durum { get; set; }
}
