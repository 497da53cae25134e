namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Ürün Türü — Backoffice/urun-tur liste satırı.</summary>
public class UrunTurListItemResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
}
