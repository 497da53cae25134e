namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Ürün Türü — Backoffice/urun-tur detay yanıtı (universal liste DTO'su; Model/UrunTur projeksiyonu).</summary>
public class UrunTurDetailResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
    public short? Durum { get; set; }
}
