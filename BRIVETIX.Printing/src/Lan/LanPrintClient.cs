/*
 * Connects to the print host over TCP and exchanges newline-delimited JSON messages through
 * LanPrintCodec. ConnectAsync must run first, because its reader and writer over one network
 * stream are shared by every later call. Each request sends a line and then awaits the next line
 * back. Replies are matched only by order, so calls must not overlap. ByeAsync only sends.
 */
using System.Net.Sockets;
using System.Text;
using BRIVETIX.Printing.Infrastructure;

namespace BRIVETIX.Printing.Lan;

/// <summary>
/// İstemci bilgisayarda çalışır; ana bilgisayardaki <see cref="LanPrintHost" />'a bağlanıp ham baskı verisini gönderir.
/// Her istek tek satır mesajdır ve ana bilgisayarın tek satırlık cevabı beklenir.
/// </summary>
public sealed class LanPrintClient : IAsyncDisposable
{
    private TcpClient? _client;
    private StreamReader? _reader;
    private StreamWriter? _writer;

    public async Task ConnectAsync(string host, int port, CancellationToken ct = default)
    {
        _client = new TcpClient();
        await _client.ConnectAsync(host, port, ct).ConfigureAwait(false);
        var stream = _client.GetStream();
        // leaveOpen keeps the shared stream alive when the reader or writer is disposed; the
        // socket itself is closed by disposing _client.
        _reader = new StreamReader(stream, Encoding.UTF8, false, -1, leaveOpen: true);
        // AutoFlush puts each line on the socket as soon as it is written, so the host gets the
        // request before the client starts waiting for the reply. UTF8Encoding(false) writes no
        // byte order mark ahead of the first message.
        _writer = new StreamWriter(stream, new UTF8Encoding(false), bufferSize: -1, leaveOpen: true) { AutoFlush = true };
    }

    public Task<LanPrintMessage> HelloAsync(string makineAdi, CancellationToken ct = default)
        => RequestAsync(new LanPrintMessage { Tip = LanPrintProtocol.MessageTypeHello, MakineAdi = makineAdi }, ct);

    public async Task<bool> PingAsync(CancellationToken ct = default)
        => (await RequestAsync(new LanPrintMessage { Tip = LanPrintProtocol.MessageTypePing }, ct).ConfigureAwait(false)).Ok;

    public Task<LanPrintMessage> PrintRawAsync(byte[] raw, CancellationToken ct = default)
        => RequestAsync(new LanPrintMessage
        {
            Tip = LanPrintProtocol.MessageTypePrintRaw,
            PayloadBase64Gzip = LanPrintCodec.CompressPayload(raw)
        }, ct);

    /// <summary>Ana bilgisayara oturumun bittiğini bildirir; cevap beklenmez.</summary>
    public async Task ByeAsync(CancellationToken ct = default)
    {
        await SendAsync(new LanPrintMessage { Tip = LanPrintProtocol.MessageTypeBye }, ct).ConfigureAwait(false);
    }

    private async Task<LanPrintMessage> RequestAsync(LanPrintMessage message, CancellationToken ct)
    {
        await SendAsync(message, ct).ConfigureAwait(false);
        // ReadLineAsync yields null once the host has closed the stream, and that null becomes an
        // IOException here.
        var line = await _reader!.ReadLineAsync(ct).ConfigureAwait(false)
                   ?? throw new IOException("Ana bilgisayar bağlantıyı kapattı.");
        return LanPrintCodec.DecodeLine(line);
    }

    private async Task SendAsync(LanPrintMessage message, CancellationToken ct)
    {
        if (_writer == null)
            throw new InvalidOperationException("Ana bilgisayara bağlı değil.");
        await _writer.WriteLineAsync(LanPrintCodec.EncodeLine(message).AsMemory(), ct).ConfigureAwait(false);
    }

    public async ValueTask DisposeAsync()
    {
        if (_writer != null)
            await _writer.DisposeAsync().ConfigureAwait(false);
        _reader?.Dispose();
        _client?.Dispose();
        // Clearing the fields makes a later send throw InvalidOperationException and turns a
        // second dispose into a no-op.
        _writer = null;
        _reader = null;
        _client = null;
    }
}
