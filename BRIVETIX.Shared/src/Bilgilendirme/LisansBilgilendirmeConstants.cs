/*
 * One shared constant holding the Turkish title text for a license extension notice.
 */
namespace BRIVETIX.Shared.Bilgilendirme;

public static class LisansBilgilendirmeConstants
{
    public const string LisansUzatildiBaslik = "Lisansınız uzatıldı";
}
