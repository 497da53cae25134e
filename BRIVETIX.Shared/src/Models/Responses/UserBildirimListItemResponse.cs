/*
 * Notification list row: the same fields as the detail without Icerik, with the date and read flag
 * non-nullable.
 */
namespace BRIVETIX.Shared.Models.Responses;

/// <summary>UserBildirim — Backoffice/user-bildirimler liste satırı.</summary>
public class UserBildirimListItemResponse
{
    public int No { get; set; }
    public int KaynakUsersNo { get; set; }
    public string? KaynakAd { get; set; }
    public string? Ad { get; set; }
    public DateTime Tarih { get; set; }
    public bool OkunmaDurum { get; set; }
}
