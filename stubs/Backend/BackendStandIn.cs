/*
 * Stand-in for the launcher's backend (the game's server with sign-in), not the real service: a small
 * web app on a loopback port (--urls), keeping its state in memory and answering from what it is sent.
 * Bodies are (de)serialized with the launcher's own API models and converters (part 002), so both
 * sides agree on the wire shapes. Settings (arguments or environment, section StandIn): BlobEndpoint
 * (Azurite's blob URL), SeedFile, AccessTokenSeconds, GameServerIp, FirstGameServerPort, PingHost,
 * RegionsWithoutCapacity, LoaderVersion, ModVersion, DiscordUserId.
 */
using System.Text.Encodings.Web;
using System.Text.Json;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Backend.StandIn;

public static class BackendStandIn
{
    /// <summary>The launcher's JSON options: the ones part 002's HostConfiguration builds for its clients.</summary>
    public static readonly JsonSerializerOptions Json = CreateJsonOptions();

    /// <summary>Builds the app from command-line style arguments, e.g. --urls http://127.0.0.1:7080.</summary>
    public static WebApplication Create(string[] args)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions
        {
            Args = args,
            ContentRootPath = AppContext.BaseDirectory
        });
        builder.Services.AddSingleton<StandInState>();
        builder.Services.AddSingleton<BlobLinks>();

        var app = builder.Build();
        app.MapAuth();
        app.MapServers();
        app.MapMatchmaking();
        app.MapFiles();
        return app;
    }

    /// <summary>Starts the app (port 0 in --urls picks a free one) and returns it with its base URL.</summary>
    public static async Task<(WebApplication App, string BaseUrl)> StartAsync(params string[] args)
    {
        var app = Create(args);
        await app.StartAsync();
        return (app, app.Urls.First());
    }

    internal static async Task<T?> ReadAsync<T>(HttpRequest request) where T : class
    {
        try
        {
            return await JsonSerializer.DeserializeAsync<T>(request.Body, Json, request.HttpContext.RequestAborted);
        }
        catch (Exception ex) when (ex is JsonException or ArgumentException or InvalidOperationException or NotImplementedException)
        {
            // The models' converters throw these for missing or malformed properties.
            return null;
        }
    }

    internal static IResult Json200(object body) => Results.Json(body, Json);

    internal static IResult Error(string code) => Results.Json(new Error(code), Json, statusCode: StatusCodes.Status400BadRequest);

    internal static string BaseUrl(HttpRequest request) => $"{request.Scheme}://{request.Host}{request.PathBase}";

    /// <summary>Requires a live access token (Authorization: Bearer) on every endpoint of the group.</summary>
    internal static RouteGroupBuilder RequireSession(this RouteGroupBuilder group)
    {
        return group.AddEndpointFilter(async (context, next) =>
        {
            var header = context.HttpContext.Request.Headers.Authorization.ToString();
            var state = context.HttpContext.RequestServices.GetRequiredService<StandInState>();
            Account? account = null;
            if (header.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                lock (state.Gate)
                    account = state.AccountOfAccessToken(header["Bearer ".Length..].Trim());
            if (account == null)
                return Results.Unauthorized();
            context.HttpContext.Items[typeof(Account)] = account;
            return await next(context);
        });
    }

    internal static Account Caller(this HttpContext context) => (Account)context.Items[typeof(Account)]!;

    private static JsonSerializerOptions CreateJsonOptions()
    {
        var services = new ServiceCollection();
        _ = new HostConfiguration(services);
        using var provider = services.BuildServiceProvider();
        // A copy that leaves '&' in links unescaped, so what curl shows can be used as it is.
        return new JsonSerializerOptions(provider.GetRequiredService<JsonSerializerOptionsProvider>().Options)
        {
            Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping
        };
    }
}
