/*
 * Six status codes held as short constants numbered zero through five, rather than as enum
 * members.
 */
namespace BRIVETIX.Shared.Models;

public static class LisansSiparisDurum
{
    public const short Beklemede = 0;
    public const short Odendi = 1;
    public const short Iptal = 2;
    public const short SuresiDoldu = 3;
    public const short HavaleBekliyor = 4;
    public const short HavaleReddedildi = 5;
}
