/*
 * Two lowercase string constants shared so every caller uses the same channel spelling.
 */
namespace BRIVETIX.Shared.Models;

public static class MagazaSlaytKanal
{
    public const string Kesfet = "kesfet";
    public const string Kampanyalar = "kampanyalar";
}
