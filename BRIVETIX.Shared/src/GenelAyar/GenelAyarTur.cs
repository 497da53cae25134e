/*
 * An enum with five members numbered explicitly from zero through four.
 */
namespace BRIVETIX.Shared.GenelAyar;

public enum GenelAyarTur
{
    Metin = 0,
    Boolean = 1,
    Secenek = 2,
    Sifre = 3,
    Sayi = 4
}
