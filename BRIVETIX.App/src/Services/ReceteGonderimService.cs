/*
 * Sends the local queues to the server in the background, under the firm's send flags
 * (ApplyFirmaFlags, from GetClientFirmaVeriGonderimAsync). Start runs one loop on the thread pool
 * until Dispose; each round:
 * - prescriptions, when the firm may send data: those still pending (newer than the firm's date
 *   filter, fewer failed attempts than LocalReceteService.DefaultMaxSendAttempts) go one by one
 *   through LocalReceteMapper.ToApiRequest and the client prescription call, and are marked sent
 *   or failed; between two of them the loop waits a random time within the firm's range;
 * - over-the-counter sales the same way, when the firm allows them;
 * - report events in one batch, marked synced once the ingest call accepts them;
 * - crash reports in one batch, when the firm wants them, until the ingest call answers that they
 *   are disabled.
 * Nothing is sent before the flags arrive; a round without them asks for them first. A failure of
 * one round is left to the next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.App.Helpers;
using BRIVETIX.LocalData.Services;
using BRIVETIX.Shared.Models.Requests;
using BRIVETIX.Shared.Models.Responses;

namespace BRIVETIX.App.Services;

public sealed class ReceteGonderimService : IDisposable
{
    private static readonly TimeSpan TurAraligi = TimeSpan.FromSeconds(30);

    private readonly object _kilit = new();
    private CancellationTokenSource? _cts;
    private ClientFirmaVeriGonderimResponse? _bayraklar;
    private bool _cokmeKapali;

    public void ApplyFirmaFlags(ClientFirmaVeriGonderimResponse? bayraklar)
    {
        lock (_kilit)
        {
            _bayraklar = bayraklar;
            _cokmeKapali = false;
        }
    }

    public void Start()
    {
        lock (_kilit)
        {
            if (_cts is not null)
                return;

            _cts = new CancellationTokenSource();
            var token = _cts.Token;
            _ = Task.Run(() => DonguAsync(token));
        }
    }

    public void Dispose()
    {
        lock (_kilit)
        {
            _cts?.Cancel();
            _cts?.Dispose();
            _cts = null;
        }
    }

    private async Task DonguAsync(CancellationToken token)
    {
        while (!token.IsCancellationRequested)
        {
            try
            {
                await TurAsync(token);
                await Task.Delay(TurAraligi, token);
            }
            catch (OperationCanceledException) when (token.IsCancellationRequested)
            {
                return;
            }
            catch (Exception)
            {
                // Bir sonraki turda yeniden denenir.
                try { await Task.Delay(TurAraligi, token); } catch (OperationCanceledException) { return; }
            }
        }
    }

    private async Task TurAsync(CancellationToken token)
    {
        ClientFirmaVeriGonderimResponse? bayraklar;
        bool cokmeKapali;
        lock (_kilit)
        {
            bayraklar = _bayraklar;
            cokmeKapali = _cokmeKapali;
        }

        if (!AppContext.IsInitialized)
            return;

        var anahtar = AppContext.Current.IstemciAnahtar;
        if (bayraklar is null)
        {
            // Start may run before the flags could be fetched (App starts it either way).
            var yanit = await AppContext.Current.Api.GetClientFirmaVeriGonderimAsync(anahtar, token);
            if (!yanit.Success || yanit.Data is null)
                return;
            ApplyFirmaFlags(bayraklar = yanit.Data);
        }

        if (bayraklar.VeriGonderebilir)
            await ReceteleriGonderAsync(bayraklar, anahtar, token);

        if (bayraklar.EldenSatisVeriGonderebilir)
            await EldenSatislariGonderAsync(bayraklar, anahtar, token);

        await RaporOlaylariniGonderAsync(anahtar, token);

        if (bayraklar.CokmeRaporuGonder && !cokmeKapali)
            await CokmeRaporlariniGonderAsync(anahtar, token);
    }

    private async Task ReceteleriGonderAsync(ClientFirmaVeriGonderimResponse bayraklar, string anahtar, CancellationToken token)
    {
        var yerel = new LocalReceteService();
        var bekleyenler = yerel.GetPendingForSync(bayraklar.ReceteTarihFiltresi, LocalReceteService.DefaultMaxSendAttempts);
        for (var i = 0; i < bekleyenler.Count; i++)
        {
            if (i > 0)
                await Task.Delay(Bekleme(bayraklar), token);

            var recete = bekleyenler[i];
            try
            {
                var response = await AppContext.Current.Api.SaveClientReceteAsync(LocalReceteMapper.ToApiRequest(recete, anahtar), token);
                if (response.Success && response.Data is not null)
                    yerel.MarkSendSuccess(recete.No, response.Data.ReceteNo);
                else
                    yerel.MarkSendFailure(recete.No, response.Message ?? "Sunucu reçeteyi kabul etmedi.");
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                yerel.MarkSendFailure(recete.No, ex.Message);
            }
        }
    }

    private async Task EldenSatislariGonderAsync(ClientFirmaVeriGonderimResponse bayraklar, string anahtar, CancellationToken token)
    {
        var yerel = new LocalEldenSatisService();
        var bekleyenler = yerel.GetPendingForSync(LocalEldenSatisService.DefaultMaxSendAttempts);
        for (var i = 0; i < bekleyenler.Count; i++)
        {
            if (i > 0)
                await Task.Delay(Bekleme(bayraklar), token);

            var satis = bekleyenler[i];
            var request = new ClientEldenSatisKaydetRequest
            {
                IstemciAnahtar = anahtar,
                EldenSatis = new ClientEldenSatisPayload
                {
                    Tarih = satis.Tarih,
                    ToplamTutar = satis.ToplamTutar,
                    SatisKaynagi = satis.SatisKaynagi,
                },
                Ilaclar = (satis.Ilaclar ?? []).Select(x => new ClientEldenSatisIlacPayload
                {
                    Barkod = x.Barkod,
                    Karekod = x.Karekod,
                    Ad = x.Ad,
                    Adet = x.Adet,
                    Tutar = x.Tutar,
                    Doz = x.Doz,
                    Periyot = x.Periyot,
                }).ToList(),
            };

            try
            {
                var response = await AppContext.Current.Api.SaveClientEldenSatisAsync(request, token);
                if (response.Success && response.Data is not null)
                    yerel.MarkSendSuccess(satis.No, response.Data.EldenSatisNo);
                else
                    yerel.MarkSendFailure(satis.No, response.Message ?? "Sunucu elden satışı kabul etmedi.");
            }
            catch (Exception ex) when (ex is not OperationCanceledException)
            {
                yerel.MarkSendFailure(satis.No, ex.Message);
            }
        }
    }

    private static async Task RaporOlaylariniGonderAsync(string anahtar, CancellationToken token)
    {
        var yerel = new LocalRaporOlayService();
        var bekleyenler = yerel.GetPendingSync();
        if (bekleyenler.Count == 0)
            return;

        var ids = bekleyenler.Select(x => x.ClientEventId).ToList();
        var request = new ClientRaporOlayIngestRequest
        {
            IstemciAnahtar = anahtar,
            Events = bekleyenler.Select(x => new ClientRaporOlayDto
            {
                ClientEventId = x.ClientEventId,
                EventType = x.EventType,
                OccurredAtUtc = x.OccurredAtUtc,
                Success = x.Success,
                EtiketTuru = x.EtiketTuru,
                PrinterName = x.PrinterName,
                DurationMs = x.DurationMs,
                Copies = x.Copies,
                OperatorAd = x.OperatorAd,
                Barkod = x.Barkod,
                IlacAd = x.IlacAd,
                AtcGrupKod = x.AtcGrupKod,
                CustomRecipe = x.CustomRecipe,
                TarifMetin = x.TarifMetin,
                ErrorCode = x.ErrorCode,
                SessionSeconds = x.SessionSeconds,
            }).ToList(),
        };

        try
        {
            var response = await AppContext.Current.Api.IngestClientRaporOlayAsync(request, token);
            if (response.Success)
                yerel.MarkSynced(ids);
            else
                yerel.MarkSyncFailure(ids, response.Message ?? "Sunucu olayları kabul etmedi.");
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            yerel.MarkSyncFailure(ids, ex.Message);
        }
    }

    private async Task CokmeRaporlariniGonderAsync(string anahtar, CancellationToken token)
    {
        var yerel = new LocalCokmeRaporService();
        var bekleyenler = yerel.GetPendingSync();
        if (bekleyenler.Count == 0)
            return;

        var ids = bekleyenler.Select(x => x.ClientCrashId).ToList();
        var request = new ClientCokmeRaporIngestRequest
        {
            IstemciAnahtar = anahtar,
            Crashes = bekleyenler.Select(x => new ClientCokmeRaporDto
            {
                ClientCrashId = x.ClientCrashId,
                OccurredAtUtc = x.OccurredAtUtc,
                ExceptionType = x.ExceptionType,
                Message = x.Message,
                StackTrace = x.StackTrace,
                AppVersion = x.AppVersion,
                OsVersion = x.OsVersion,
            }).ToList(),
        };

        try
        {
            var response = await AppContext.Current.Api.IngestClientCokmeRaporAsync(request, token);
            if (!response.Success)
            {
                yerel.MarkSyncFailure(ids, response.Message ?? "Sunucu çökme raporlarını kabul etmedi.");
                return;
            }

            // The server turns crash reports away while they are disabled for the firm; they stay
            // queued and are not offered again until the flags are applied anew.
            if (response.Data is { RejectedDisabled: > 0 })
            {
                lock (_kilit)
                    _cokmeKapali = true;
                return;
            }

            yerel.MarkSynced(ids);
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            yerel.MarkSyncFailure(ids, ex.Message);
        }
    }

    /// <summary>A random wait within the firm's range in seconds; none when the firm set no range.</summary>
    private static TimeSpan Bekleme(ClientFirmaVeriGonderimResponse bayraklar)
    {
        var min = Math.Max(0, bayraklar.ReceteBeklemeMinSn ?? 0);
        var max = Math.Max(min, bayraklar.ReceteBeklemeMaxSn ?? min);
        return TimeSpan.FromSeconds(Random.Shared.Next(min, max + 1));
    }
}
