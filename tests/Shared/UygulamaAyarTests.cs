using BRIVETIX.Shared.UygulamaAyar;
using Xunit;

namespace BRIVETIX.Tests.Shared;

public class UygulamaAyarTests
{
    [Fact]
    public void UygulamaAyarCatalog_finds_lists_and_parses_settings()
    {
        Assert.True(UygulamaAyarCatalog.TryGet(" APP.ISTEMCI.ARAYAN.EKRAN ", out var tanim));
        Assert.Equal(UygulamaAyarKapsam.Istemci, tanim!.Kapsam);
        Assert.False(UygulamaAyarCatalog.TryGet(" ", out var yok));
        Assert.Null(yok);

        var firma = UygulamaAyarCatalog.GetPanelVisibleByKapsam(UygulamaAyarKapsam.Firma);
        Assert.NotEmpty(firma);
        Assert.All(firma, x => Assert.True(x.Kapsam == UygulamaAyarKapsam.Firma && x.PaneldeGoster));
        Assert.Contains(UygulamaAyarCatalog.GetByKapsam(UygulamaAyarKapsam.Firma), x => !x.PaneldeGoster);
        Assert.Equal(UygulamaAyarCatalog.All.OrderBy(x => x.Grup).ThenBy(x => x.Sira), UygulamaAyarCatalog.All);

        UygulamaAyarCatalog.TryGet("yetki.musteri.hesap.donemi", out var donem);
        var secenekler = UygulamaAyarCatalog.ParseSecenekler(donem!.Secenekler);
        Assert.Equal(["guncel", "onceki", "digerleri"], secenekler.Select(x => x.Value));
        Assert.Equal("Önceki Dönem", secenekler[1].Label);
        Assert.Empty(UygulamaAyarCatalog.ParseSecenekler(null));
    }

    [Theory]
    [InlineData(UygulamaAyarKapsam.Istemci, "fis", "Etiket.TasarimIstemci.Fis", "Etiket.SablonlarIstemci.Fis", "Etiket.AktifSablonIstemci.Fis")]
    [InlineData(UygulamaAyarKapsam.Firma, " KalemKonteyner ", "Etiket.Tasarim.KalemKonteyner", "Etiket.Sablonlar.KalemKonteyner", "Etiket.AktifSablon.KalemKonteyner")]
    [InlineData(UygulamaAyarKapsam.Firma, "", "Etiket.Tasarim.Fis", "Etiket.Sablonlar.Fis", "Etiket.AktifSablon.Fis")]
    [InlineData(UygulamaAyarKapsam.Istemci, "ozelurun", "Etiket.TasarimIstemci.OzelUrun", "Etiket.SablonlarIstemci.OzelUrun", "Etiket.AktifSablonIstemci.OzelUrun")]
    public void EtiketTasarimAyarKeys_builds_keys_per_scope(UygulamaAyarKapsam kapsam, string tur, string tasarim, string sablonlar, string aktif)
    {
        Assert.Equal(tasarim, EtiketTasarimAyarKeys.ForKapsam(kapsam, tur));
        Assert.Equal(sablonlar, EtiketTasarimAyarKeys.SablonlarForKapsam(kapsam, tur));
        Assert.Equal(aktif, EtiketTasarimAyarKeys.AktifSablonForKapsam(kapsam, tur));
        Assert.True(EtiketTasarimAyarKeys.IsTasarimKey(sablonlar.ToLowerInvariant()));
        Assert.False(EtiketTasarimAyarKeys.IsTasarimKey("Etiket.EczaneAdiGoster"));
    }
}
