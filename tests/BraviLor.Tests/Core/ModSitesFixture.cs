using ModSites;

namespace BraviLor.Tests.Core;

/// <summary>
/// Starts the mod-site stand-in once for the Core tests and hands out the HttpClient that reaches it.
/// </summary>
public sealed class ModSitesFixture : IAsyncLifetime
{
    private ModSitesServer? _server;

    public HttpClient Http { get; private set; } = null!;

    public async Task InitializeAsync()
    {
        _server = await ModSitesServer.StartAsync();
        Http = _server.CreateHttpClient();
    }

    public async Task DisposeAsync()
    {
        Http.Dispose();
        await _server!.DisposeAsync();
    }
}

[CollectionDefinition("ModSites")]
public class ModSitesCollection : ICollectionFixture<ModSitesFixture>;
