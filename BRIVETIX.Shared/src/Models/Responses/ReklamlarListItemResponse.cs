/*
 * Lighter advertisement row for lists: it keeps the text, link, dates and order, but drops the
 * image, dealer, company and status fields that the detail carries.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Reklamlar — Backoffice/reklamlar liste satırı.</summary>
public class ReklamlarListItemResponse
{
    public int No { get; set; }
    public string? Baslik { get; set; }
    public string? Giris { get; set; }
    public string? Link { get; set; }
    public DateTime? BaslangicTarih { get; set; }
    public DateTime? BitisTarih { get; set; }
    public int? Sira { get; set; }
    public DateTime? Tarih { get; set; }
}
