namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Reçete Türü — Backoffice/recete-tur liste satırı.</summary>
public class ReceteTurListItemResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
}
