/*
 * List row that keeps only the number, name and date from the detail.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Uygulama Yolu — Backoffice/uygulama-yollari liste satırı.</summary>
public class UygulamaYoluListItemResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
}
