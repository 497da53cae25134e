/*
 * Full advertisement record for detail views. Every field except No is nullable, including the
 * dealer and company numbers, the display window dates and the short status code.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>Reklamlar — Backoffice/reklamlar detay yanıtı (universal liste DTO'su; Model/Reklamlar projeksiyonu).</summary>
public class ReklamlarDetailResponse
{
    public int No { get; set; }
    public int? Bayi { get; set; }
    public int? FirmaNo { get; set; }
    public string? Baslik { get; set; }
    public string? Giris { get; set; }
    public string? Resim { get; set; }
    public string? Link { get; set; }
    public DateTime? BaslangicTarih { get; set; }
    public DateTime? BitisTarih { get; set; }
    public int? Sira { get; set; }
    public DateTime? Tarih { get; set; }
    public short? Durum { get; set; }
}
