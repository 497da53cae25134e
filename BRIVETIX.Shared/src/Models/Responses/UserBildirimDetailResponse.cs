/*
 * Notification detail with the source user's number and name, a non-nullable date and read flag,
 * and the body text that the list row leaves out.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>UserBildirim — Backoffice/user-bildirimler detay yanıtı (universal liste DTO'su; Model/UserBildirim projeksiyonu).</summary>
public class UserBildirimDetailResponse
{
    public int No { get; set; }
    public int KaynakUsersNo { get; set; }
    public string? KaynakAd { get; set; }
    public string? Ad { get; set; }
    public DateTime Tarih { get; set; }
    public bool OkunmaDurum { get; set; }
    public string? Icerik { get; set; }
}
