/*
 * Two switch expressions map BilgilendirmeKapsam and BilgilendirmeTur values to fixed display
 * strings. Any value not listed, such as an undefined number cast to the enum, falls back to
 * ToString(), which returns that number as text.
 */
namespace BRIVETIX.Shared.Bilgilendirme;

public static class BilgilendirmeLabels
{
    public static string Kapsam(BilgilendirmeKapsam kapsam) => kapsam switch
    {
        BilgilendirmeKapsam.Genel => "Genel",
        BilgilendirmeKapsam.Firma => "Firma",
        BilgilendirmeKapsam.Istemci => "İstemci",
        _ => kapsam.ToString()
    };

    public static string Tur(BilgilendirmeTur tur) => tur switch
    {
        BilgilendirmeTur.Bilgi => "Bilgi",
        BilgilendirmeTur.Uyari => "Uyarı",
        BilgilendirmeTur.Kritik => "Kritik",
        _ => tur.ToString()
    };
}
