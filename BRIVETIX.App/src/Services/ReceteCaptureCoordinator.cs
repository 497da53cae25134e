/*
 * Switches prescription capture to the method the firm's settings choose (AppContext.ReceteCapture)
 * and turns each captured Medula page into a local prescription. VeriAlma.Yontem picks the method
 * by its position in the settings screen: 0 the network capture (Sniffer), 1 hooks into the
 * pharmacy programs listed in VeriAlma.SecilenUygulamalar (one per line), anything else turns
 * capture off. Applying a method stops the running engine first.
 *
 * A captured page is read by BRIVETIX.Medula.Istemci.Receteolustur (a page with no e-prescription
 * number and no drugs, such as a timed-out session, is passed over), carried into a prescription
 * save request, split by LocalReceteMapper and stored by LocalReceteService.SaveFromCapture, which
 * keeps one record per e-prescription version. The stored record's number becomes PendingReceteNo
 * and PendingReceteChanged announces it (from the capture thread), so the main window opens it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.App.Helpers;
using BRIVETIX.CaptureEngines;
using BRIVETIX.LocalData.Services;
using BRIVETIX.Medula;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Services;

public sealed class ReceteCaptureCoordinator
{
    private const string YontemKey = "VeriAlma.Yontem";
    private const string UygulamalarKey = "VeriAlma.SecilenUygulamalar";

    private readonly SemaphoreSlim _kilit = new(1, 1);
    private CaptureEngine? _motor;

    /// <summary>Local number of the last prescription captured while the app runs.</summary>
    public int? PendingReceteNo { get; private set; }

    public event EventHandler? PendingReceteChanged;

    /// <summary>
    /// One program per line; blank lines and surrounding spaces are dropped, repeats kept once.
    /// </summary>
    public static IReadOnlyList<string> ParseHookAppList(string? text) =>
        string.IsNullOrWhiteSpace(text)
            ? []
            : text.Split(['\r', '\n'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

    public Task ApplyFromAyarlarAsync()
    {
        var ayarlar = AppContext.Current.Ayarlar;
        return ApplyYontemAsync(
            ayarlar.GetValue(UygulamaAyarKapsam.Firma, YontemKey),
            ParseHookAppList(ayarlar.GetValue(UygulamaAyarKapsam.Firma, UygulamalarKey)));
    }

    public async Task ApplyYontemAsync(string? yontem, IReadOnlyList<string> hookApps)
    {
        await _kilit.WaitAsync();
        try
        {
            await DurdurAsync();

            CaptureEngine? motor = UygulamaAyarValueCodec.IndexOf(YontemKey, yontem) switch
            {
                0 => new SnifferCaptureEngine(),
                1 => new HookCaptureEngine(hookApps),
                _ => null,
            };
            if (motor is null)
                return;

            motor.PageCaptured += SayfaYakalandi;
            _motor = motor;
            await motor.StartAsync();
        }
        finally
        {
            _kilit.Release();
        }
    }

    /// <summary>Stops the running engine, for example when the app exits.</summary>
    public async Task StopAsync()
    {
        await _kilit.WaitAsync();
        try
        {
            await DurdurAsync();
        }
        finally
        {
            _kilit.Release();
        }
    }

    private async Task DurdurAsync()
    {
        if (_motor is null)
            return;

        _motor.PageCaptured -= SayfaYakalandi;
        await _motor.StopAsync();
        _motor.Dispose();
        _motor = null;
    }

    private void SayfaYakalandi(string sayfa)
    {
        try
        {
            using var istemci = new Istemci();
            var durum = istemci.Receteolustur(sayfa);
            if (!durum.Durum || durum.Deger is not Recete recete
                || (string.IsNullOrWhiteSpace(recete.EReceteNumara) && recete.IlacListesi.Count == 0))
                return;

            var (draft, ilaclar, tanilar) = LocalReceteMapper.FromMedulaRequest(ToKaydetRequest(recete));
            var kayit = new LocalReceteService().SaveFromCapture(draft, ilaclar, tanilar);
            PendingReceteNo = kayit.Recete.No;
            PendingReceteChanged?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            AppErrorLog.Write(AppErrorDetail.FromException(ex, "ReceteCapture.Sayfa", "Yakalanan reçete kaydedilemedi."));
        }
    }

    private static ClientReceteKaydetRequest ToKaydetRequest(Recete r) => new()
    {
        IstemciAnahtar = AppContext.Current.IstemciAnahtar,
        Recete = new ClientRecetePayload
        {
            EReceteNumara = r.EReceteNumara,
            ProtokolNumara = r.ProtokolNumara,
            Turu = r.Turu,
            TcKimlik = r.TcKimlik,
            SahipAdSoyad = r.SahipAdSoyad,
            DoktorAdSoyad = r.DoktorAdSoyad,
            Tarih = r.Tarih,
            IlacTarihi = r.IlacTarihi,
            TeslimAlanTc = r.TeslimAlanTc,
            TeslimAlanAdSoyad = r.TeslimAlanAdSoyad,
            IlaclariTeslimAlan = r.IlaclariTeslimAlan,
            ProvizyonTipi = r.ProvizyonTipi,
            TesisKodu = r.TesisKodu,
            ReceteAltTuru = r.ReceteAltTuru,
            HastaTuru = r.HastaTuru,
            DipTescNo = r.DipTescNo,
            DoktorTipi = r.DoktorTipi,
            DrDipNo = r.DrDipNo,
            Brans = r.Brans,
            Sertifika = r.Sertifika,
            UyariKodu = r.UyariKodu,
            Karekodlu = r.Karekodlu,
            SiraliDagitim = r.SiraliDagitim,
            Kapsam = r.Kapsam,
            KarekodDurumu = r.KarekodDurumu,
            ReceteNo = r.ReceteNo,
            FiyatBilgisi = new ClientReceteFiyatPayload
            {
                ReceteKatkiPayiElden = r.FiyatBilgisi.ReceteKatkiPayiElden,
                ReceteKatkiPayiMaastan = r.FiyatBilgisi.ReceteKatkiPayiMaastan,
                MuayeneKatkiPayiElden = r.FiyatBilgisi.MuayeneKatkiPayiElden,
                MuayeneKatkiPayiMaastan = r.FiyatBilgisi.MuayeneKatkiPayiMaastan,
                EzcaneIndirimTutari = r.FiyatBilgisi.EzcaneIndirimTutari,
                EzcaneOdenmesiGerekenToplamTutar = r.FiyatBilgisi.EzcaneOdenmesiGerekenToplamTutar,
                IlKatkiPayiMaastan = r.FiyatBilgisi.IlKatkiPayiMaastan,
                FiyatFarki = r.FiyatBilgisi.FiyatFarki,
                KdvYuzdeSekiz = r.FiyatBilgisi.KdvYuzdeSekiz,
                KdvYuzdeOnSekiz = r.FiyatBilgisi.KdvYuzdeOnSekiz,
                ToplamTutar = r.FiyatBilgisi.ToplamTutar,
                OdenecekTutar = r.FiyatBilgisi.OdenecekTutar,
            },
            IlacListesi = r.IlacListesi.Select(i => new ClientReceteIlacPayload
            {
                Barkod = i.Barkod,
                Adet = i.Adet,
                Periyot = i.Periyot,
                Doz = i.Doz,
                Ad = i.Ad,
                Tutar = i.Tutar,
                Fark = i.Fark,
                Rapor = i.Rapor,
                VerilecebilecegiTarih = i.VerilecebilecegiTarih,
                Mesaj = i.Mesaj,
                BarkodIslem = i.BarkodIslem,
            }).ToList(),
            Icd10TaniListesi = r.Icd10TaniListesi.Select(t => new ClientIcd10TaniPayload { Kod = t.Kod, Tani = t.Tani }).ToList(),
        },
    };
}
