/*
 * Accepts TCP connections, reads newline-delimited messages decoded by LanPrintCodec, and answers
 * each handled request with an Ack line. StartAsync opens the listener and runs an accept loop
 * that gives every connection its own HandleClientAsync task; all of them share one cancellation
 * source, the printer name and the transport. A Hello records the connection's label in _clients
 * under a per-session id, and PrintRaw decompresses the payload and sends it to the configured
 * printer. Each session removes its entry when it ends, and StopAsync cancels, stops the listener,
 * waits for the accept loop and clears the list.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using BRIVETIX.Printing.Infrastructure;
using BRIVETIX.Printing.Transport;

namespace BRIVETIX.Printing.Lan;

/// <summary>
/// Ana bilgisayarda çalışır; istemcilerden gelen ham baskı verisini seçili ağ yazıcısına WritePrinter ile iletir.
/// </summary>
public sealed class LanPrintHost : IAsyncDisposable
{
    private TcpListener? _listener;
    private CancellationTokenSource? _cts;
    private Task? _acceptLoop;
    /// <summary>
    /// Maps each session id to the label from its Hello. Several client tasks write to it at once,
    /// hence the concurrent dictionary.
    /// </summary>
    private readonly ConcurrentDictionary<string, string> _clients = new(StringComparer.OrdinalIgnoreCase);
    private string _printerName = string.Empty;
    private readonly RawWinspoolTransport _transport = new();

    /// <summary>
    /// Raised from thread-pool tasks when a session registers or ends, and again after StopAsync,
    /// so subscribers that touch UI must marshal the call themselves.
    /// </summary>
    public event Action? ClientsChanged;

    public bool IsRunning => _listener != null;

    public int Port { get; private set; }

    /// <summary>
    /// Returns a copy of the labels, so callers can enumerate it while sessions come and go.
    /// </summary>
    public IReadOnlyCollection<string> ConnectedClients => _clients.Values.ToList();

    public void ConfigurePrinter(string printerName)
    {
        // A null or blank name is stored as empty, which makes every later PrintRaw answer with a
        // failed Ack.
        _printerName = printerName?.Trim() ?? string.Empty;
    }

    public async Task StartAsync(int port, CancellationToken cancellationToken = default)
    {
        // Calling StartAsync on a running host first shuts the old listener down, so a restart on
        // a new port works.
        await StopAsync().ConfigureAwait(false);
        // A zero or negative port falls back to 19003.
        Port = port <= 0 ? 19003 : port;
        // The source is linked so that either the caller's token or StopAsync cancels the accept
        // loop and all sessions.
        _cts = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
        _listener = new TcpListener(IPAddress.Any, Port);
        _listener.Start();
        _acceptLoop = Task.Run(() => AcceptLoopAsync(_cts!.Token), _cts.Token);
    }

    public async Task StopAsync()
    {
        try
        {
            // Cancelling before stopping the listener makes the accept loop see a cancelled token
            // and exit, instead of retrying after the listener error.
            _cts?.Cancel();
        }
        catch
        {
        }

        try
        {
            _listener?.Stop();
        }
        catch
        {
        }

        if (_acceptLoop != null)
        {
            try
            {
                await _acceptLoop.ConfigureAwait(false);
            }
            catch
            {
            }
        }

        // Only the accept loop is awaited. Sessions end on their own once they see the cancelled
        // token, and the client list is cleared here either way.
        _acceptLoop = null;
        _listener = null;
        _cts?.Dispose();
        _cts = null;
        _clients.Clear();
        ClientsChanged?.Invoke();
    }

    private async Task AcceptLoopAsync(CancellationToken ct)
    {
        while (!ct.IsCancellationRequested && _listener != null)
        {
            TcpClient? client = null;
            try
            {
                client = await _listener.AcceptTcpClientAsync(ct).ConfigureAwait(false);
            }
            catch (OperationCanceledException)
            {
                break;
            }
            catch
            {
                // Other accept errors are ignored and the loop retries, unless a stop has been
                // requested.
                if (ct.IsCancellationRequested)
                {
                    break;
                }

                continue;
            }

            // Sessions run without being awaited, so one slow client does not hold up accepting
            // the next.
            _ = Task.Run(() => HandleClientAsync(client, ct), ct);
        }
    }

    private async Task HandleClientAsync(TcpClient client, CancellationToken ct)
    {
        // A fresh id per connection keeps two clients that report the same name as separate
        // entries.
        var sessionId = Guid.NewGuid().ToString("N");
        try
        {
            using var ownedClient = client;
            await using var stream = client.GetStream();
            // Both the reader and the writer leave the stream open. The writer is disposed first,
            // then the reader, then the stream and the client through their own using
            // declarations.
            using var reader = new StreamReader(stream, Encoding.UTF8, false, -1, leaveOpen: true);
            // AutoFlush pushes each Ack onto the socket as soon as it is written. The UTF8Encoding
            // without BOM keeps a preamble off the first line.
            await using var writer = new StreamWriter(stream, new UTF8Encoding(false), bufferSize: -1, leaveOpen: true) { AutoFlush = true };

            while (!ct.IsCancellationRequested && client.Connected)
            {
                var line = await reader.ReadLineAsync(ct).ConfigureAwait(false);
                if (line == null)
                {
                    break;
                }

                LanPrintMessage msg;
                try
                {
                    msg = LanPrintCodec.DecodeLine(line);
                }
                catch
                {
                    // A line that fails to decode is dropped without a reply, and the session
                    // keeps reading.
                    continue;
                }

                switch (msg.Tip)
                {
                    case LanPrintProtocol.MessageTypeHello:
                        // The label prefers MakineAdi, then Istemci, then the session id. A
                        // repeated Hello overwrites the same entry.
                        var label = !string.IsNullOrWhiteSpace(msg.MakineAdi)
                            ? msg.MakineAdi!
                            : (msg.Istemci ?? sessionId);
                        _clients[sessionId] = label;
                        ClientsChanged?.Invoke();
                        await WriteMessageAsync(writer, new LanPrintMessage
                        {
                            Tip = LanPrintProtocol.MessageTypeAck,
                            Ok = true,
                            Mesaj = LanPrintProtocol.WelcomeMessage
                        }, ct).ConfigureAwait(false);
                        break;

                    case LanPrintProtocol.MessageTypePing:
                        await WriteMessageAsync(writer, new LanPrintMessage
                        {
                            Tip = LanPrintProtocol.MessageTypeAck,
                            Ok = true,
                            Mesaj = LanPrintProtocol.PongMessage
                        }, ct).ConfigureAwait(false);
                        break;

                    case LanPrintProtocol.MessageTypePrintRaw:
                        // Any failure here, from a missing printer or payload to decompression or
                        // sending, becomes an Ack with Ok false and the exception message, and the
                        // connection stays open.
                        try
                        {
                            if (string.IsNullOrWhiteSpace(_printerName))
                            {
                                throw new InvalidOperationException("Ağ paylaşımı için ESC/POS termalden seçin.");
                            }

                            if (string.IsNullOrWhiteSpace(msg.PayloadBase64Gzip))
                            {
                                throw new InvalidOperationException("Baskı verisi yok.");
                            }

                            var raw = LanPrintCodec.DecompressPayload(msg.PayloadBase64Gzip!);
                            _transport.Send(raw, _printerName);

                            await WriteMessageAsync(writer, new LanPrintMessage
                            {
                                Tip = LanPrintProtocol.MessageTypeAck,
                                Ok = true,
                                Mesaj = "Yazdırıldı"
                            }, ct).ConfigureAwait(false);
                        }
                        catch (Exception ex)
                        {
                            await WriteMessageAsync(writer, new LanPrintMessage
                            {
                                Tip = LanPrintProtocol.MessageTypeAck,
                                Ok = false,
                                Mesaj = ex.Message
                            }, ct).ConfigureAwait(false);
                        }

                        break;

                    case LanPrintProtocol.MessageTypeBye:
                        // Bye ends the session at once, and the finally block still removes the
                        // client. Unknown message types fall through the switch and are ignored.
                        return;
                }
            }
        }
        finally
        {
            // This runs on every exit, including disconnect and cancellation, so the event fires
            // even for sessions that never sent Hello.
            _clients.TryRemove(sessionId, out _);
            ClientsChanged?.Invoke();
        }
    }

    private static async Task WriteMessageAsync(StreamWriter writer, LanPrintMessage message, CancellationToken ct)
    {
        var line = LanPrintCodec.EncodeLine(message);
        // WaitAsync lets cancellation stop the wait for a slow write; it does not cancel the write
        // itself.
        await writer.WriteLineAsync(line).WaitAsync(ct).ConfigureAwait(false);
    }

    /// <summary>
    /// Disposing does the same as StopAsync.
    /// </summary>
    public ValueTask DisposeAsync() => new(StopAsync());
}
