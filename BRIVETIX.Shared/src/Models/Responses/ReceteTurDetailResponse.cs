namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Reçete Türü — Backoffice/recete-tur detay yanıtı (universal liste DTO'su; Model/ReceteTur projeksiyonu).</summary>
public class ReceteTurDetailResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
    public short? Durum { get; set; }
}
