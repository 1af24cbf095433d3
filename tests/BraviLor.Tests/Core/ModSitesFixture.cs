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

/// <summary>
/// A mod site's requests as a test has them answered: by answer where it gives a response, else by the
/// mod-site stand-in through next.
/// </summary>
public sealed class AnsweringHandler(HttpClient next, Func<HttpRequestMessage, HttpResponseMessage?> answer) : HttpMessageHandler
{
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
        answer(request) ?? await next.SendAsync(new HttpRequestMessage(request.Method, request.RequestUri), cancellationToken);
}

[CollectionDefinition("ModSites")]
public class ModSitesCollection : ICollectionFixture<ModSitesFixture>;
