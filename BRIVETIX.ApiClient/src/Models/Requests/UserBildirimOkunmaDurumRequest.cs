/*
 * Carries one int, UserBildirimNo, which is zero unless a caller sets it.
 */
namespace BRIVETIX.Shared.Models.Requests;

public class UserBildirimOkunmaDurumRequest
{
    public int UserBildirimNo { get; set; }
}
