/*
 * The live connection to the server's client hub (SignalR) at {BaseUrl}/hubs/client, with the
 * workstation key in the query. StartAsync builds the connection and returns at once: the first
 * connection is tried in the background until it succeeds, and a dropped one reconnects by itself,
 * waiting longer after each failure (at most a minute), so the app never waits for or stops on the
 * hub. The server pushes two messages, each named after its message type:
 * - ClientIstemciAyarGuncellendiMessage: the settings are loaded again, then prescription capture
 *   and LAN printing are applied from them, on the UI thread;
 * - ClientRaporOzetGuncellendiMessage: the firm's report summary is pulled into
 *   LocalRaporOlayService.UpsertOzet.
 * StopAsync closes the connection on exit.
 */
using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using BRIVETIX.App.Config;
using BRIVETIX.App.Services.Printing;
using BRIVETIX.ApiClient;
using BRIVETIX.LocalData.Services;
using BRIVETIX.Shared.Models.Messages;
using BRIVETIX.Shared.Models.Requests;
using Microsoft.AspNetCore.SignalR.Client;

namespace BRIVETIX.App.Services;

public sealed class ClientLiveHubService
{
    public const string HubYolu = "hubs/client";

    private HubConnection? _baglanti;
    private CancellationTokenSource? _cts;

    public Task StartAsync()
    {
        if (_baglanti is not null)
            return Task.CompletedTask;

        var baseUrl = AppConfig.BrivetixApi.BaseUrl;
        var adres = baseUrl.TrimEnd('/') + "/" + HubYolu + "?istemciAnahtar=" + Uri.EscapeDataString(AppContext.Current.IstemciAnahtar);

        _baglanti = new HubConnectionBuilder()
            .WithUrl(adres, options => options.HttpMessageHandlerFactory = handler =>
            {
                if (handler is HttpClientHandler httpHandler)
                    BrivetixApiClientFactory.ConfigureDevelopmentServerCertificate(httpHandler, baseUrl);
                return handler;
            })
            .WithAutomaticReconnect(new SurekliYenidenDeneme())
            .Build();

        _baglanti.On<ClientIstemciAyarGuncellendiMessage>(nameof(ClientIstemciAyarGuncellendiMessage), _ => AyarlarGuncellendiAsync());
        _baglanti.On<ClientRaporOzetGuncellendiMessage>(nameof(ClientRaporOzetGuncellendiMessage), _ => RaporOzetCekAsync());

        _cts = new CancellationTokenSource();
        _ = BaglanAsync(_baglanti, _cts.Token);
        return Task.CompletedTask;
    }

    public async Task StopAsync()
    {
        var baglanti = _baglanti;
        _baglanti = null;
        _cts?.Cancel();
        _cts = null;
        if (baglanti is null)
            return;

        try
        {
            await baglanti.StopAsync();
        }
        finally
        {
            await baglanti.DisposeAsync();
        }
    }

    private static async Task BaglanAsync(HubConnection baglanti, CancellationToken token)
    {
        for (var deneme = 0; !token.IsCancellationRequested; deneme++)
        {
            try
            {
                await baglanti.StartAsync(token);
                return;
            }
            catch (Exception) when (!token.IsCancellationRequested)
            {
                try
                {
                    await Task.Delay(SurekliYenidenDeneme.Gecikme(deneme), token);
                }
                catch (OperationCanceledException)
                {
                    return;
                }
            }
            catch (Exception)
            {
                return;
            }
        }
    }

    private static Task AyarlarGuncellendiAsync()
    {
        var app = System.Windows.Application.Current;
        if (app is null || !AppContext.IsInitialized)
            return Task.CompletedTask;

        return app.Dispatcher.InvokeAsync(async () =>
        {
            try
            {
                var ayarlar = AppContext.Current.Ayarlar;
                await ayarlar.LoadAsync();
                await AppContext.Current.ReceteCapture.ApplyFromAyarlarAsync();
                await LanPrintRuntime.Current.ApplyFromAyarlarAsync(ayarlar);
            }
            catch (Exception)
            {
                // Bir sonraki bildirimde yeniden denenir.
            }
        }).Task.Unwrap();
    }

    private static async Task RaporOzetCekAsync()
    {
        if (!AppContext.IsInitialized)
            return;

        try
        {
            var response = await AppContext.Current.Api.PullClientRaporOzetAsync(
                new ClientRaporOzetPullRequest { IstemciAnahtar = AppContext.Current.IstemciAnahtar });
            if (response.Success && response.Data is { } ozet)
                new LocalRaporOlayService().UpsertOzet(ozet.FirmaNo, ozet.JsonPayload, ozet.UpdatedAtUtc, ozet.RangeStartUtc, ozet.RangeEndUtc);
        }
        catch (Exception)
        {
            // Özet bir sonraki bildirimde yeniden çekilir.
        }
    }

    /// <summary>Never gives up: 1, 2, 4 ... seconds, at most a minute between tries.</summary>
    private sealed class SurekliYenidenDeneme : IRetryPolicy
    {
        public TimeSpan? NextRetryDelay(RetryContext retryContext) => Gecikme((int)Math.Min(retryContext.PreviousRetryCount, 10));

        public static TimeSpan Gecikme(int deneme) => TimeSpan.FromSeconds(Math.Min(60, Math.Pow(2, Math.Min(deneme, 6))));
    }
}
