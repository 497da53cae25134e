/*
 * Two string constants whose values equal their own names, shared as action identifiers.
 */
namespace BRIVETIX.Shared.GenelAyar;

public static class FirsatlarCtaAksiyon
{
    public const string Url = "Url";
    public const string SizeOzel = "SizeOzel";
}
