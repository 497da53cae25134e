using BRIVETIX.Shared.Models.Raporlar;
using BRIVETIX.Shared.Odeme;
using BRIVETIX.Shared.Services;
using Xunit;

namespace BRIVETIX.Tests.Shared;

public class SharedRulesTests
{
    [Theory]
    [InlineData("J07", "Vaksinler", "x", "NONHORMON-OFFPAT")]
    [InlineData("J07", "HEPATİT B AŞISI", "x", "NONHORMON-OFFPAT")]
    [InlineData("H05", "antiviral", "FORTEO", "NONHORMON-OFFPAT")]
    [InlineData("H05", "", "FORTEO", "HORMON-WITHFX")]
    [InlineData("A10", "insulin", "Novolin R", "HORMON-NOFX")]
    [InlineData("B05", null, "Probiyotik", "NONHORMON-PAT")]
    [InlineData(null, null, null, "UNKNOWN")]
    public void AtcGrupHelper_resolves_first_matching_group(string? kod, string? ad, string? ilac, string grup)
    {
        Assert.Equal(grup, AtcGrupHelper.ResolveFromAtc(kod!, ad!, ilac!));
        Assert.Equal(grup, AtcGrupHelper.Normalize(" " + grup.ToLowerInvariant() + " "));
    }

    [Fact]
    public void AppVersionService_reads_app_version_json_and_falls_back_to_the_assembly()
    {
        var path = Path.Combine(AppContext.BaseDirectory, "app-version.json");
        try
        {
            File.WriteAllText(path, """{ "version": " 2.4.1 ", "buildNumber": 0 }""");
            var fromFile = new AppVersionService();
            Assert.Equal("2.4.1", fromFile.GetVersion());
            Assert.Equal(1, fromFile.GetBuildNumber());
            Assert.Equal("2.4.1.1", fromFile.GetDisplayVersion());

            File.WriteAllText(path, "{ bozuk");
            var asm = (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(AppVersionService).Assembly).GetName().Version!;
            Assert.Equal($"{asm.Major}.{asm.Minor}.{asm.Build}", new AppVersionService().GetVersion());
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void Odeme_defaults_and_runtime_settings_compute_from_their_values()
    {
        Assert.True(OdemeYasalMetinDefaults.TryGetByKey("odeme.yasal.MESAFELISATIS", out var metin));
        Assert.Equal(OdemeYasalMetinDefaults.KodMesafeli, metin!.Kod);
        Assert.False(OdemeYasalMetinDefaults.TryGetByKey(null!, out var yok));
        Assert.Null(yok);

        Assert.Equal("https://iyzico.test", new OdemeRuntimeSettings { IyzicoBaseUrl = "https://iyzico.test//" }.ResolveIyzicoBaseUrl());
        Assert.Equal("https://api.iyzipay.com", new OdemeRuntimeSettings { IyzicoBaseUrl = " ", IyzicoSandbox = false }.ResolveIyzicoBaseUrl());
        Assert.Equal("https://sandbox-api.iyzipay.com", new OdemeRuntimeSettings { IyzicoBaseUrl = "" }.ResolveIyzicoBaseUrl());

        Assert.False(new OdemeRuntimeSettings { IyzicoApiKey = "k", IyzicoSecretKey = " " }.IsIyzicoConfigured);
        Assert.True(new OdemeRuntimeSettings { IyzicoApiKey = "k", IyzicoSecretKey = "s" }.IsIyzicoConfigured);
        Assert.True(new OdemeRuntimeSettings { HavaleIban = "TR00", HavaleHesapSahibi = "Eczane" }.IsHavaleConfigured);
        Assert.False(new OdemeRuntimeSettings { HavaleIban = "TR00", HavaleBankaAdi = "Banka" }.IsHavaleConfigured);
    }
}
