/*
 * The workstation's one LAN printing role (LanPrintRuntime.Current), set from its printer settings
 * (workstation scope). Yazici.CihazTuru picks it: "Network" makes this the main computer, which runs
 * a LanPrintHost on Yazici.LanPort (19003 when unset) and passes what clients send to the printer
 * Yazici.YaziciAdi; "Client" connects a LanPrintClient to Yazici.AnaBilgisayarAdi on the same port
 * and greets it with the machine name; anything else, or no value, stops both. Applying again with
 * the same role and target keeps the running host or connection, so callers may apply before every
 * print. A failed connection throws to the caller. StateChanged is raised after every apply and
 * whenever the host's client list changes, from whatever thread that happens on.
 */
using BRIVETIX.Printing.Infrastructure;
using BRIVETIX.Printing.Lan;
using BRIVETIX.Shared.UygulamaAyar;

namespace BRIVETIX.App.Services.Printing;

public sealed class LanPrintRuntime : IAsyncDisposable
{
    private const int VarsayilanPort = 19003;

    public static LanPrintRuntime Current { get; } = new();

    /// <summary>Serializes applies and client requests; the client carries one request at a time.</summary>
    private readonly SemaphoreSlim _kilit = new(1, 1);
    private LanPrintHost? _host;
    private LanPrintClient? _client;
    private string? _clientHedef;
    private int _clientPort;

    private LanPrintRuntime()
    {
    }

    public event Action? StateChanged;

    public bool IsHostRunning => _host?.IsRunning == true;

    public bool IsClientConnected => _client != null;

    public IReadOnlyCollection<string> ConnectedClients => _host?.ConnectedClients ?? [];

    public async Task ApplyFromAyarlarAsync(UygulamaAyarService ayarlar)
    {
        var cihazTuru = ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.CihazTuru")?.Trim();
        var port = ayarlar.GetInt(UygulamaAyarKapsam.Istemci, "Yazici.LanPort", VarsayilanPort);
        if (port <= 0)
            port = VarsayilanPort;

        await _kilit.WaitAsync().ConfigureAwait(false);
        try
        {
            if (string.Equals(cihazTuru, "Network", StringComparison.OrdinalIgnoreCase))
            {
                await StopClientAsync().ConfigureAwait(false);
                var yazici = ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.YaziciAdi") ?? string.Empty;
                if (_host == null)
                {
                    _host = new LanPrintHost();
                    _host.ClientsChanged += OnHostClientsChanged;
                }

                _host.ConfigurePrinter(yazici);
                if (!_host.IsRunning || _host.Port != port)
                    await _host.StartAsync(port).ConfigureAwait(false);
            }
            else if (string.Equals(cihazTuru, "Client", StringComparison.OrdinalIgnoreCase))
            {
                await StopHostAsync().ConfigureAwait(false);
                var hedef = ayarlar.GetValue(UygulamaAyarKapsam.Istemci, "Yazici.AnaBilgisayarAdi")?.Trim();
                if (string.IsNullOrWhiteSpace(hedef))
                    throw new InvalidOperationException("Ana bilgisayar adı girilmemiş.");

                if (_client == null
                    || _clientPort != port
                    || !string.Equals(_clientHedef, hedef, StringComparison.OrdinalIgnoreCase))
                {
                    await StopClientAsync().ConfigureAwait(false);
                    var client = new LanPrintClient();
                    try
                    {
                        await client.ConnectAsync(hedef, port).ConfigureAwait(false);
                        await client.HelloAsync(Environment.MachineName).ConfigureAwait(false);
                    }
                    catch
                    {
                        await client.DisposeAsync().ConfigureAwait(false);
                        throw;
                    }

                    _client = client;
                    _clientHedef = hedef;
                    _clientPort = port;
                }
            }
            else
            {
                await StopHostAsync().ConfigureAwait(false);
                await StopClientAsync().ConfigureAwait(false);
            }
        }
        finally
        {
            _kilit.Release();
            StateChanged?.Invoke();
        }
    }

    /// <summary>
    /// Sends packed printer bytes to the main computer. A refused job throws with the main
    /// computer's message; a broken connection is dropped, so the next apply connects again.
    /// </summary>
    internal async Task PrintRawAsync(byte[] raw, CancellationToken ct = default)
    {
        LanPrintMessage cevap;
        await _kilit.WaitAsync(ct).ConfigureAwait(false);
        try
        {
            var client = _client ?? throw new InvalidOperationException("Ana bilgisayara bağlı değil.");
            try
            {
                cevap = await client.PrintRawAsync(raw, ct).ConfigureAwait(false);
            }
            catch
            {
                await StopClientAsync().ConfigureAwait(false);
                StateChanged?.Invoke();
                throw;
            }
        }
        finally
        {
            _kilit.Release();
        }

        if (!cevap.Ok)
            throw new InvalidOperationException(string.IsNullOrWhiteSpace(cevap.Mesaj) ? "Ana bilgisayar baskıyı reddetti." : cevap.Mesaj);
    }

    private void OnHostClientsChanged() => StateChanged?.Invoke();

    private async Task StopHostAsync()
    {
        if (_host == null)
            return;

        var host = _host;
        _host = null;
        host.ClientsChanged -= OnHostClientsChanged;
        await host.DisposeAsync().ConfigureAwait(false);
    }

    private async Task StopClientAsync()
    {
        if (_client == null)
            return;

        var client = _client;
        _client = null;
        _clientHedef = null;
        try
        {
            await client.ByeAsync().ConfigureAwait(false);
        }
        catch
        {
            // The main computer may already be gone; the connection is closed either way.
        }

        await client.DisposeAsync().ConfigureAwait(false);
    }

    public async ValueTask DisposeAsync()
    {
        await _kilit.WaitAsync().ConfigureAwait(false);
        try
        {
            await StopHostAsync().ConfigureAwait(false);
            await StopClientAsync().ConfigureAwait(false);
        }
        finally
        {
            _kilit.Release();
        }
    }
}
