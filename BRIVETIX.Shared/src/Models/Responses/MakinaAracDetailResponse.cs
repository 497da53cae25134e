namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Makina Aracı — Backoffice/makina-arac detay yanıtı (universal liste DTO'su; Model/MakinaArac projeksiyonu).</summary>
public class MakinaAracDetailResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
    public short? Durum { get; set; }
}
