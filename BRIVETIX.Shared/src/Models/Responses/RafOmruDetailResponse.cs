namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Raf Ömrü — Backoffice/raf-omru detay yanıtı (universal liste DTO'su; Model/RafOmru projeksiyonu).</summary>
public class RafOmruDetailResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
    public short? Durum { get; set; }
}
