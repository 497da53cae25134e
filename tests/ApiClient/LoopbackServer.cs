/*
 * Runs a small HTTP server on a free loopback port. A background loop accepts one request at a
 * time and records its method, path with query, content type, headers and body. It then writes
 * back the reply that the test's function chose. Dispose closes the listener, which makes the
 * pending accept throw and ends the loop.
 */
using System.Collections.Specialized;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;

namespace BRIVETIX.Tests.ApiClient;

/// <summary>HTTP server on 127.0.0.1 that records every request and answers with the reply the test chooses.</summary>
internal sealed class LoopbackServer : IDisposable
{
    private readonly HttpListener _listener = new();
    private readonly Func<Received, Reply> _reply;

    public LoopbackServer(Func<Received, Reply> reply)
    {
        _reply = reply;
        // Port 0 makes the OS choose a free port. The probe is stopped so that HttpListener can
        // bind to that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        BaseUrl = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}";
        probe.Stop();
        _listener.Prefixes.Add(BaseUrl + "/");
        _listener.Start();
        _ = Task.Run(ServeAsync);
    }

    public string BaseUrl { get; }
    public List<Received> Requests { get; } = new();

    private async Task ServeAsync()
    {
        while (true)
        {
            HttpListenerContext context;
            // Once the listener is closed, this await throws, and returning here stops the loop.
            try { context = await _listener.GetContextAsync(); }
            catch (Exception) { return; }

            using var body = new MemoryStream();
            await context.Request.InputStream.CopyToAsync(body);
            var received = new Received(context.Request.HttpMethod, context.Request.Url!.PathAndQuery, context.Request.ContentType, context.Request.Headers, body.ToArray());
            // Requests is written on the serving task but read by the test, so the add is locked.
            lock (Requests) Requests.Add(received);

            var reply = _reply(received);
            context.Response.StatusCode = reply.Status;
            context.Response.ContentType = reply.ContentType;
            // Setting the length up front sends the reply with a fixed size instead of chunked.
            context.Response.ContentLength64 = reply.Body.Length;
            await context.Response.OutputStream.WriteAsync(reply.Body);
            context.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}

internal sealed record Received(string Method, string Path, string? ContentType, NameValueCollection Headers, byte[] Body)
{
    public string Text => Encoding.UTF8.GetString(Body);
    /// <summary>
    /// Parses Body again on every access, and throws for a body that is not JSON, such as a
    /// multipart body.
    /// </summary>
    public JsonElement Json => JsonDocument.Parse(Body).RootElement;
}

internal sealed record Reply(int Status, string ContentType, byte[] Body)
{
    /// <summary>
    /// Wraps the JSON text as UTF-8 with status 200 unless the caller gives another status.
    /// </summary>
    public static Reply Json(string json, int status = 200) => new(status, "application/json", Encoding.UTF8.GetBytes(json));
}
