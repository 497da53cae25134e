/*
 * Two enums with fixed numeric values, one for a notice's scope and one for its severity.
 */
namespace BRIVETIX.Shared.Bilgilendirme;

public enum BilgilendirmeKapsam
{
    Genel = 0,
    Firma = 1,
    Istemci = 2
}

public enum BilgilendirmeTur
{
    Bilgi = 0,
    Uyari = 1,
    Kritik = 2
}
