/*
 * Serves HTTP on a loopback port in a background loop started by the constructor. Each request is
 * read in full, recorded under a lock on Requests, and then answered. A path found in files gets
 * those bytes; any other path gets the handler's status and body. Dispose closes the listener,
 * which ends the loop.
 */
using System.Net;
using System.Text;

namespace BraviLor.Tests.Support;

/// <summary>
/// A loopback HTTP endpoint for the tests: answers each request with what the test's handler
/// returns, or a GET of a path in files with those bytes, and keeps the requests it saw (method,
/// path, Authorization header, body, content type).
/// </summary>
public sealed class LocalEndpoint : IDisposable
{
    public sealed record Seen(string Method, string Path, string? Authorization, string Body, string? ContentType);

    private readonly HttpListener _listener = new();
    /// <summary>
    /// The handler receives the recorded request, so its answer can depend on the method, path or
    /// body.
    /// </summary>
    private readonly Func<Seen, (int Status, string? Body)> _handler;
    private readonly IDictionary<string, byte[]>? _files;

    /// <summary>
    /// The serve loop adds to this list on another thread, so readers lock on it as the loop does.
    /// </summary>
    public List<Seen> Requests { get; } = [];
    public Uri BaseAddress { get; }

    public LocalEndpoint(Func<Seen, (int Status, string? Body)> handler, IDictionary<string, byte[]>? files = null)
    {
        _handler = handler;
        _files = files;
        // FreePort releases the port before the listener claims it.
        BaseAddress = new Uri($"http://127.0.0.1:{BackendFixture.FreePort()}/");
        _listener.Prefixes.Add(BaseAddress.ToString());
        _listener.Start();
        _ = Task.Run(ServeAsync);
    }

    private async Task ServeAsync()
    {
        while (_listener.IsListening)
        {
            HttpListenerContext context;
            // After Close, GetContextAsync throws, and returning here is how the loop stops.
            try { context = await _listener.GetContextAsync(); }
            catch (Exception) { return; }

            // The whole body is read as UTF-8 text before the answer is sent.
            using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
            var seen = new Seen(context.Request.HttpMethod, context.Request.Url!.AbsolutePath,
                context.Request.Headers["Authorization"], await reader.ReadToEndAsync(), context.Request.ContentType);
            lock (Requests) Requests.Add(seen);

            // File answers keep the default 200 status and set no content type.
            if (_files != null && _files.TryGetValue(seen.Path, out var file))
            {
                await context.Response.OutputStream.WriteAsync(file);
                context.Response.Close();
                continue;
            }

            var (status, body) = _handler(seen);
            context.Response.StatusCode = status;
            // A null body sends the status alone, with no content type.
            if (body != null)
            {
                var bytes = Encoding.UTF8.GetBytes(body);
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
            }
            context.Response.Close();
        }
    }

    public void Dispose() => _listener.Close();
}
