using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Identity;
using BraviLor.Launcher.Core.Insights;
using BraviLor.Tests.Support;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Identity;

/// <summary>
/// Sign-in against the backend stand-in, with the services built as the launcher's AddApiClients
/// builds them. In the backend's collection, so that no two tests share the token file at once.
/// </summary>
[Collection(BackendCollection.Name)]
public sealed class AuthManagerTests(BackendFixture backend)
{
    private const string Email = "tester@bravilor.test";
    private const string Password = "tester-password";

    private readonly string _baseUrl = backend.BaseUrl;

    /// <summary>A new run of the launcher: a fresh container, as DependencyInjection.AddApiClients fills it.</summary>
    private static ServiceProvider NewRun(string baseUrl)
    {
        var services = new ServiceCollection().AddLogging();
        services.AddSingleton<SecureStorage>();
        services.AddSingleton<AuthManager>();
        services.AddTransient<TokenRefreshHandler>();
        var hostConfiguration = new HostConfiguration(services);
        hostConfiguration.AddApiHttpClients(client => client.BaseAddress = new Uri(baseUrl), builder =>
        {
            if (builder.Name != nameof(IAuthApi)) builder.AddHttpMessageHandler<TokenRefreshHandler>();
        });
        hostConfiguration.AddTokens<BearerToken>([new BearerToken("")]);
        hostConfiguration.UseProvider<RateLimitProvider<BearerToken>, BearerToken>();
        return services.BuildServiceProvider();
    }

    [Fact]
    public async Task Login_tells_who_signed_in()
    {
        var auth = NewRun(_baseUrl).GetRequiredService<AuthManager>();

        Assert.Null(await auth.LoginAsync(Email, Password, rememberMe: true));
        Assert.True(auth.IsLoggedIn);
        Assert.Equal("tester", auth.Username);
        Assert.True(auth.TesterFeaturesEnabled);
        Assert.Equal(auth.UserGuid.ToString(), Telemetry.UserGuid);
    }

    [Fact]
    public async Task A_401_is_answered_by_one_refresh_and_the_request_is_resent_with_the_new_token()
    {
        Assert.Null(await NewRun(_baseUrl).GetRequiredService<AuthManager>().LoginAsync(Email, Password, rememberMe: true));
        // The next run holds no access token yet, so its first call is refused.
        var run = NewRun(_baseUrl);

        var response = await run.GetRequiredService<IMatchmakingApi>().RegionsAsync();

        Assert.True(response.IsOk);
        Assert.NotNull(run.GetRequiredService<SecureStorage>().AccessToken);
        Assert.True(run.GetRequiredService<AuthManager>().IsLoggedIn);
    }

    [Fact]
    public async Task Refresh_returns_false_when_the_backend_cannot_be_reached()
    {
        Assert.Null(await NewRun(_baseUrl).GetRequiredService<AuthManager>().LoginAsync(Email, Password, rememberMe: true));
        var nobodyListens = $"http://127.0.0.1:{BackendFixture.FreePort()}";

        Assert.False(await NewRun(nobodyListens).GetRequiredService<AuthManager>().RefreshTokenAsync(CancellationToken.None));
    }
}
