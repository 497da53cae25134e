/*
 * Builds a small Medula prescription page in HTML and checks that Istemci.Receteolustur reads the
 * patient, doctor, prices, drug rows and diagnoses from it. Numbers and dates are read with tr-TR
 * rules. Missing fields are skipped, while an unreadable date comes back as a failed result rather
 * than an exception. The last test checks DecimalDegerKontrol on text that has a single dot.
 */
using System.Globalization;
using BRIVETIX.Medula;
using Xunit;

namespace BRIVETIX.Tests.Medula;

public class IstemciTests
{
    /// <summary>
    /// Both drug rows carry this id, but the tests expect only one drug in the result.
    /// </summary>
    private const string IlacSatiriId =
        "form1:search_results_VedekPage:success_ilac_IFRAME:search_results_VedekPage:success_ilac_IFRAME_tbl:0:search_results_VedekPage:ILAC_VEDEK_tbl:ITEM_ROW";

    /// <summary>
    /// tr-TR uses a comma for decimals and a dot for thousands, so "1.234,56" reads as 1234.56 and
    /// "10,5" as 10.5.
    /// </summary>
    private static readonly CultureInfo Tr = new("tr-TR");

    // A small prescription page built from the XPaths Istemci reads.
    private static string Sayfa(string tarihAlani = "<input id='txt_receteTarihi' value='15.03.2024'/>",
        string barkodAlani = "<select id='select_urun_li_uc' value='8699536090115'></select>",
        string verilecegiTarih = "20.03.2024") => $@"<html><body><form>
<input id='txt_tc' value='12345678901'/><input id='txt_Ad' value='Ali'/><input id='txt_Soyad' value='&#350;en'/>
<input id='txt_ereceteno' value=' 2ABC3DE '/><input id='txt_Dr_Ad' value='ayşe'/><input id='txt_Dr_Soyad' value='Kaya'/>
<input id='txt_karekodlu' value='1'/>{tarihAlani}
<label id='genelToplam'>1.234,56</label><span id='TOPLAM_KATKI_PAYI_TUTARI'>10,5</span>
<table><tbody>
<tr id='{IlacSatiriId}'><td><input type='checkbox' checked='checked'/>{barkodAlani}
<input id='f:0:adet_counter' value='2'/><label id='ILAC_ADI'>PAROL 500 MG</label><label id='ILAC_FIYATTUTAR'>12,50</label>
<label id='ITEM_VERILECEBILECEGI_TARIH'>{verilecegiTarih}</label></td></tr>
<tr id='{IlacSatiriId}'><td><span name='order_selection_nonEBis20_search'></span><select id='select_urun_li_uc' value='1111'></select></td></tr>
</tbody></table>
<table><tbody><tr id='fm:idXSagmerBIGLISTE_tbl:0:idListesi_Satir'><td><input value='J06.9'/></td><td><input value='ÜST SOLUNUM YOLU'/></td></tr>
<tr id='fm:idXSagmerBIGLISTE_tbl:1:idListesi_Satir'><td><input value='I10'/></td><td><input value='HİPERTANSİYON'/></td></tr></tbody></table>
</form></body></html>";

    [Fact]
    public void Receteolustur_SayfadanReceteyiOkur()
    {
        using var istemci = new Istemci();

        // The name "&#350;en" is decoded to "Şen". The e-prescription number loses its spaces, and
        // the doctor's "ayşe Kaya" becomes "AYŞE KAYA" under Turkish upper-casing. The karekodlu
        // value "1" reads as true.
        var sonuc = istemci.Receteolustur(Sayfa(), Tr);

        Assert.True(sonuc.Durum);
        var recete = Assert.IsType<Recete>(sonuc.Deger);
        Assert.Equal("12345678901", recete.TcKimlik);
        Assert.Equal("Ali Şen", recete.SahipAdSoyad);
        Assert.Equal("2ABC3DE", recete.EReceteNumara);
        Assert.Equal("AYŞE KAYA", recete.DoktorAdSoyad);
        Assert.True(recete.Karekodlu);
        Assert.Equal(new DateTime(2024, 3, 15), recete.Tarih);
        Assert.Equal(1234.56m, recete.FiyatBilgisi.ToplamTutar);
        Assert.Equal(10.5m, recete.FiyatBilgisi.OdenecekTutar);
        var ilac = Assert.Single(recete.IlacListesi);
        Assert.Equal("8699536090115", ilac.Barkod);
        Assert.Equal("2", ilac.Adet);
        Assert.Equal("PAROL 500 MG", ilac.Ad);
        Assert.Equal(12.50m, ilac.Tutar);
        Assert.True(ilac.Secili);
        Assert.Equal(new DateTime(2024, 3, 20), ilac.VerilecebilecegiTarih);
        Assert.Equal([("J06.9", "ÜST SOLUNUM YOLU"), ("I10", "HİPERTANSİYON")],
            recete.Icd10TaniListesi.Select(t => (t.Kod, t.Tani)));
    }

    [Fact]
    public void Receteolustur_EksikAlanlariAtlar()
    {
        using var istemci = new Istemci();

        // Without a date field or a barcode, the drug row is dropped and the date stays unread,
        // yet the other fields still fill in.
        var sonuc = istemci.Receteolustur(Sayfa(tarihAlani: "", barkodAlani: ""), Tr);

        Assert.True(sonuc.Durum);
        var recete = Assert.IsType<Recete>(sonuc.Deger);
        Assert.Empty(recete.IlacListesi);
        // Only the inequality is asserted, so whatever date the missing field leaves behind is not
        // pinned down.
        Assert.NotEqual(new DateTime(2024, 3, 15), recete.Tarih);
        Assert.Equal("12345678901", recete.TcKimlik);
    }

    [Fact]
    public void Receteolustur_OkunamayanTarihteHataDoner()
    {
        using var istemci = new Istemci();

        // "yarın" cannot be parsed as a date. The FormatException is returned in Hata with Durum
        // false, and the message must mention "txt_tc".
        var sonuc = istemci.Receteolustur(Sayfa(verilecegiTarih: "yarın"), Tr);

        Assert.False(sonuc.Durum);
        Assert.IsType<FormatException>(sonuc.Hata);
        Assert.Contains("txt_tc", sonuc.Mesaj);
    }

    [Fact]
    public void Receteolustur_SpanIcindekiSecimiDozuVeKodluDegeriOkur()
    {
        using var istemci = new Istemci();

        // "&#39;" decodes to an apostrophe. Periyot joins the amount "1" with the selected
        // option's text "Günde", not its value 3. Doz joins "2", "1" and "Tablet" with spaces.
        var sonuc = istemci.Receteolustur(Sayfa(tarihAlani: "<input id='txt_recete_turu' value='A&#39;B'/>", barkodAlani:
            "<select id='select_urun_li_uc' value='8699536090115'></select>" +
            "<span id='f:0:kullanis_sekli_miktar_giris'><input value='1'/></span>" +
            "<span id='f:0:periyot_turu_combo'><select><option value='3' selected='selected'>Günde</option><option value='4'>Haftada</option></select></span>" +
            "<input id='f:0:kullanis_sekli_form_dozu' value='2'/><input id='f:0:dozaj_miktari' value='1'/><input id='f:0:dozaj_miktari_birim_combo' value='Tablet'/>"), Tr);

        var recete = Assert.IsType<Recete>(sonuc.Deger);
        Assert.Equal("A'B", recete.Turu);
        var ilac = Assert.Single(recete.IlacListesi);
        Assert.Equal("1 Günde", ilac.Periyot);
        Assert.Equal("2 1 Tablet", ilac.Doz);
    }

    /// <summary>
    /// With one dot, "12.50" reads as 12.50 and "1.234" as 1234. The expected values are passed as
    /// double, since attributes cannot hold decimals, and cast back to decimal.
    /// </summary>
    [Theory]
    [InlineData("12.50", 12.50)]
    [InlineData("1.234", 1234)]
    public void DecimalDegerKontrol_TekNoktayiOndalikVeyaBinlikOkur(string girdi, double beklenen) =>
        Assert.Equal((decimal)beklenen, girdi.DecimalDegerKontrol(Tr));
}
