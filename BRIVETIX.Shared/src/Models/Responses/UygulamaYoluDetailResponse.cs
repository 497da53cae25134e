/*
 * Application path record with a name, date and status, plus four optional strings named En, Ru,
 * Ar and Bu.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Uygulama Yolu — Backoffice/uygulama-yollari detay yanıtı (universal liste DTO'su).</summary>
public class UygulamaYoluDetailResponse
{
    public int No { get; set; }
    public string? Ad { get; set; }
    public DateTime? Tarih { get; set; }
    public short? Durum { get; set; }
    public string? En { get; set; }
    public string? Ru { get; set; }
    public string? Ar { get; set; }
    public string? Bu { get; set; }
}
