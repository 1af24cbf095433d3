/*
 * Runs the generated API clients against a LocalEndpoint that answers every request with a fixed
 * status and body and records each request it gets. Each test builds one client through Api<TApi>,
 * calls it, then checks both the typed response and the recorded method, path, body or headers.
 * The tests cover a typed OK body, a bad-request error code, a no-content reply, the bearer
 * header, a multipart profile form, several calls in a row and the pause that follows a 429.
 */
using System.Diagnostics;
using System.Text;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Tests.Support;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Net.Http.Headers;

namespace BraviLor.Tests.Api;

public class ApiClientTests
{
    /// <summary>
    /// Regions are written as member names, and the second server has one member whose bio is null;
    /// Ok_body_comes_back_typed reads back that region and that member's username.
    /// </summary>
    private const string TwoServers = """
        {"servers":[
          {"id":1,"name":"First","region":"EastAsia","owner":{"userGuid":"6f9619ff-8b86-d011-b42d-00c04fc964ff","username":"owner"},"members":[]},
          {"id":2,"name":"Second","region":"MiddleEast","owner":{"userGuid":"6f9619ff-8b86-d011-b42d-00c04fc964ff","username":"owner"},
           "members":[{"userGuid":"0f8fad5b-d9cb-469f-a165-70867728950e","username":"guest","bio":null}]}]}
        """;

    // The clients as the launcher gets them: HostConfiguration, AddApiHttpClients, one bearer token
    // and the RateLimitProvider.
    private static TApi Api<TApi>(LocalEndpoint endpoint, string token = "test-token") where TApi : notnull
    {
        var services = new ServiceCollection().AddLogging();
        new HostConfiguration(services)
            .AddApiHttpClients(client => client.BaseAddress = endpoint.BaseAddress)
            .AddTokens<BearerToken>([new BearerToken(token)])
            .UseProvider<RateLimitProvider<BearerToken>, BearerToken>();
        // Each call builds its own container, so no two tests share a token or its rate-limit
        // state.
        return services.BuildServiceProvider().GetRequiredService<TApi>();
    }

    [Fact]
    public async Task Ok_body_comes_back_typed()
    {
        using var endpoint = new LocalEndpoint(_ => (200, TwoServers));

        var response = await Api<IServerApi>(endpoint).GetServersAsync();

        Assert.True(response.TryOk(out var data));
        Assert.Equal(["First", "Second"], data.Servers.Select(s => s.Name));
        Assert.Equal(Region.MiddleEast, data.Servers[1].Region);
        Assert.Equal("guest", Assert.Single(data.Servers[1].Members).Username);
        // Requests holds the requests in the order they arrived, so index 0 is the only call made
        // here.
        Assert.Equal(("GET", "/api/server/all"), (endpoint.Requests[0].Method, endpoint.Requests[0].Path));
    }

    [Fact]
    public async Task Bad_request_gives_the_error_code_of_a_body_sent_with_enums_by_member_name()
    {
        using var endpoint = new LocalEndpoint(_ => (400, """{"code":"RoomLimitReached"}"""));

        var response = await Api<IServerApi>(endpoint).CreateServerAsync(new CreateServerRequest("Room", Region.MiddleEast));

        // The request body shows camelCase property names and the region as its name, not its
        // number.
        Assert.Equal("""{"name":"Room","region":"MiddleEast"}""", endpoint.Requests[0].Body);
        Assert.False(response.TryOk(out _));
        Assert.True(response.TryBadRequest(out var error));
        Assert.Equal("RoomLimitReached", error.Code);
    }

    [Fact]
    public async Task No_content_reads_as_no_content()
    {
        using var endpoint = new LocalEndpoint(_ => (204, null));

        var response = await Api<IServerApi>(endpoint).DeleteServerAsync(3);

        // A 204 with no body counts as no content, with no deserialization attempted.
        Assert.True(response.IsNoContent);
        Assert.Equal(("DELETE", "/api/server/3"), (endpoint.Requests[0].Method, endpoint.Requests[0].Path));
    }

    [Fact]
    public async Task Bearer_token_goes_out_in_the_authorization_header()
    {
        using var endpoint = new LocalEndpoint(_ => (204, null));

        await Api<IServerApi>(endpoint, "abc123").LeaveServerAsync(3);

        // The token given to Api comes out with the Bearer scheme in front: "abc123" becomes
        // "Bearer abc123".
        Assert.Equal("Bearer abc123", endpoint.Requests[0].Authorization);
    }

    [Fact]
    public async Task Profile_update_goes_out_as_a_form_whose_fields_a_server_reads_by_name()
    {
        using var endpoint = new LocalEndpoint(_ => (204, null));

        await Api<IUserApi>(endpoint).UpdateUserProfileAsync("monkey", "Hi", new MemoryStream("PNG"u8.ToArray()));

        var seen = endpoint.Requests[0];
        // The boundary comes from the recorded Content-Type with any quotes removed, so that
        // MultipartReader can split the recorded body the way a server would.
        var boundary = HeaderUtilities.RemoveQuotes(MediaTypeHeaderValue.Parse(seen.ContentType).Boundary).Value!;
        var reader = new MultipartReader(boundary, new MemoryStream(Encoding.UTF8.GetBytes(seen.Body)));
        var fields = new List<string>();
        while (await reader.ReadNextSectionAsync() is { } section)
        {
            var disposition = ContentDispositionHeaderValue.Parse(section.ContentDisposition);
            // Each part becomes "name=value", with file parts marked, so the avatar's stream of
            // the bytes PNG reads as "avatar (file)=PNG" and order, names and kinds are checked
            // together.
            fields.Add($"{disposition.Name}{(disposition.IsFileDisposition() ? " (file)" : "")}={await new StreamReader(section.Body).ReadToEndAsync()}");
        }
        Assert.StartsWith("multipart/form-data", seen.ContentType);
        Assert.Equal(["username=monkey", "bio=Hi", "avatar (file)=PNG"], fields);
    }

    [Fact]
    public async Task Several_calls_in_a_row_all_complete()
    {
        using var endpoint = new LocalEndpoint(_ => (200, TwoServers));
        var api = Api<IServerApi>(endpoint);
        // With the timeout, a call that never completes cancels instead of hanging the test run.
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));

        for (var i = 0; i < 5; i++)
            Assert.True((await api.GetServersAsync(timeout.Token)).IsOk);

        Assert.Equal(5, endpoint.Requests.Count);
    }

    [Fact]
    public async Task Too_many_requests_pauses_the_token()
    {
        // Every reply is a 429 with no body, so each call meets the limit.
        using var endpoint = new LocalEndpoint(_ => (429, null));
        var api = Api<IServerApi>(endpoint);
        using var timeout = new CancellationTokenSource(TimeSpan.FromSeconds(10));
        // The token may already wait in the provider when the 429 arrives, so the pause holds back the call after next.
        var clock = Stopwatch.StartNew();
        await api.GetServersAsync(timeout.Token);
        await api.GetServersAsync(timeout.Token);
        await api.GetServersAsync(timeout.Token);

        // The assertion only sets a lower bound: three calls finishing in under a second would
        // mean the 429 paused nothing, while a longer pause still passes.
        Assert.True(clock.Elapsed >= TimeSpan.FromSeconds(1), $"next call went out after {clock.Elapsed}");
    }
}
