namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Makina Aracı — Backoffice/makina-arac liste satırı.</summary>
public class MakinaAracListItemResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
}
