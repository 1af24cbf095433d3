using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using BraviLor.Backend.StandIn;
using Microsoft.AspNetCore.Builder;

namespace BraviLor.Tests.Support;

/// <summary>
/// Starts Azurite (stubs/azurite, blob service only, in memory) and the backend stand-in (in-process),
/// each on a free loopback port, once for all tests of the "Backend" collection, and stops both at the
/// end. Tests reach the stand-in at <see cref="BaseUrl"/>; its SAS links point at <see cref="BlobEndpoint"/>.
/// </summary>
public sealed class BackendFixture : IAsyncLifetime
{
    private Process? _azurite;
    private WebApplication? _backend;

    public string BaseUrl { get; private set; } = "";

    public string BlobEndpoint { get; private set; } = "";

    public async Task InitializeAsync()
    {
        var azurite = Path.Combine(Repository.Root(), "stubs", "azurite", "node_modules", ".bin", "azurite-blob");
        if (!File.Exists(azurite))
            throw new InvalidOperationException($"Azurite is not installed: run 'npm ci' in {Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(azurite)))}.");

        var blobPort = FreePort();
        BlobEndpoint = $"http://127.0.0.1:{blobPort}/devstoreaccount1";
        _azurite = Process.Start(new ProcessStartInfo(azurite,
            ["--blobHost", "127.0.0.1", "--blobPort", blobPort.ToString(), "--inMemoryPersistence", "--skipApiVersionCheck", "--loose", "--silent"])
        {
            RedirectStandardOutput = true,
            RedirectStandardError = true
        })!;
        _azurite.OutputDataReceived += (_, _) => { };
        _azurite.ErrorDataReceived += (_, _) => { };
        _azurite.BeginOutputReadLine();
        _azurite.BeginErrorReadLine();
        await WaitUntilListeningAsync(blobPort);

        (_backend, BaseUrl) = await BackendStandIn.StartAsync("--urls", "http://127.0.0.1:0",
            $"--StandIn:BlobEndpoint={BlobEndpoint}", "--Logging:LogLevel:Default=Warning");
    }

    public async Task DisposeAsync()
    {
        if (_backend != null)
        {
            await _backend.StopAsync();
            await _backend.DisposeAsync();
        }
        if (_azurite != null)
        {
            if (!_azurite.HasExited)
                _azurite.Kill(entireProcessTree: true);
            await _azurite.WaitForExitAsync();
            _azurite.Dispose();
        }
    }

    /// <summary>A loopback port that nobody listens on at the moment.</summary>
    internal static int FreePort()
    {
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    private async Task WaitUntilListeningAsync(int port)
    {
        var deadline = DateTime.UtcNow.AddSeconds(30);
        while (true)
        {
            try
            {
                using var client = new TcpClient();
                await client.ConnectAsync(IPAddress.Loopback, port);
                return;
            }
            catch (SocketException) when (DateTime.UtcNow < deadline && !_azurite!.HasExited)
            {
                await Task.Delay(100);
            }
        }
    }
}

/// <summary>Test classes marked [Collection(BackendCollection.Name)] share one <see cref="BackendFixture"/>.</summary>
[CollectionDefinition(Name)]
public class BackendCollection : ICollectionFixture<BackendFixture>
{
    public const string Name = "Backend";
}
