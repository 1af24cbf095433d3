/*
 * Stand-in for the launcher's backend, not the real service: sign-in. Register, log in (a wrong
 * password is a 400), refresh, log out, the current user, and a play Discord: the authorize link
 * points at a plain page of this app that redirects to bravilor://oauth2/discord?code=... with a code
 * it issued, and the code exchange takes only such codes, once each.
 */
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Backend.StandIn;

internal static class AuthEndpoints
{
    public static void MapAuth(this WebApplication app)
    {
        var auth = app.MapGroup("/api/auth");

        auth.MapPost("/register", async (HttpRequest request, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<CreateUserRequest>(request);
            if (body == null || !body.Email.Contains('@') || string.IsNullOrWhiteSpace(body.Username) || string.IsNullOrEmpty(body.Password))
                return Results.Json("An e-mail address, a user name and a password are needed.", BackendStandIn.Json, statusCode: 400);
            lock (state.Gate)
            {
                if (state.FindAccount(body.Email) != null || state.FindAccount(body.Username) != null)
                    return Results.Json("An account with this e-mail address or user name already exists.", BackendStandIn.Json, statusCode: 400);
                var account = new Account { Email = body.Email, Username = body.Username, Password = body.Password };
                state.Accounts.Add(account);
                return SignedIn(state, account);
            }
        });

        auth.MapPost("/login", async (HttpRequest request, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<LoginCommand>(request);
            lock (state.Gate)
            {
                var account = body == null ? null : state.FindAccount(body.Email);
                if (account == null || account.Password != body!.Password)
                    return Results.Json(new ProblemDetails("Sign-in failed", 400, "Wrong e-mail address or password."),
                        BackendStandIn.Json, "application/problem+json", 400);
                return SignedIn(state, account);
            }
        });

        auth.MapPost("/refresh", async (HttpRequest request, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<RefreshRequest>(request);
            lock (state.Gate)
            {
                var account = body == null ? null : state.RevokeRefreshToken(body.RefreshToken, endSession: false);
                if (account == null)
                    return Results.Unauthorized();
                var (accessToken, refreshToken) = state.IssueTokens(account);
                return BackendStandIn.Json200(new RefreshAuthResult(accessToken, refreshToken));
            }
        });

        auth.MapPost("/logout", async (HttpRequest request, StandInState state) =>
        {
            var body = await BackendStandIn.ReadAsync<RefreshRequest>(request);
            if (body != null)
                lock (state.Gate)
                    state.RevokeRefreshToken(body.RefreshToken, endSession: true);
            return Results.NoContent();
        });

        auth.MapGet("/discord/authorize", (HttpRequest request, string intent) =>
        {
            if (!Enum.TryParse<DiscordIntent>(intent, out _))
                return BackendStandIn.Error("UnknownIntent");
            return BackendStandIn.Json200($"{BackendStandIn.BaseUrl(request)}/discord/authorize?intent={Uri.EscapeDataString(intent)}");
        });

        auth.MapPost("/discord/login", async (HttpRequest request, StandInState state) =>
            ExchangeDiscordCode(state, (await BackendStandIn.ReadAsync<DiscordLoginRequest>(request))?.Code));

        auth.MapPost("/discord/login/pkce", async (HttpRequest request, StandInState state) =>
            ExchangeDiscordCode(state, (await BackendStandIn.ReadAsync<DiscordLoginPkceRequest>(request))?.Code));

        // The page the authorize link opens: Discord's consent, played by a redirect. The Discord
        // user is ?user=<discord id>, else the setting StandIn:DiscordUserId, else the first account
        // that has a Discord id.
        app.MapGet("/discord/authorize", (string? user, IConfiguration configuration, StandInState state) =>
        {
            var discordId = user ?? configuration["StandIn:DiscordUserId"];
            lock (state.Gate)
            {
                var account = state.Accounts.FirstOrDefault(a => a.DiscordId != null && (discordId == null || a.DiscordId == discordId));
                if (account == null)
                    return Results.NotFound("No account is linked to that Discord user.");
                return Results.Redirect("bravilor://oauth2/discord?code=" + state.IssueDiscordCode(account));
            }
        });

        app.MapGroup("/api/user").RequireSession().MapGet("/current", (HttpContext context) =>
        {
            var account = context.Caller();
            return BackendStandIn.Json200(new UserInfoResponse(account.UserGuid.ToString(), account.Email, account.Username,
                account.DiscordId == null ? default : new Option<string>(account.DiscordId)));
        });
    }

    private static IResult ExchangeDiscordCode(StandInState state, string? code)
    {
        lock (state.Gate)
        {
            var account = code == null ? null : state.RedeemDiscordCode(code);
            return account == null ? BackendStandIn.Error("InvalidDiscordCode") : SignedIn(state, account);
        }
    }

    private static IResult SignedIn(StandInState state, Account account)
    {
        var (accessToken, refreshToken) = state.IssueTokens(account);
        return BackendStandIn.Json200(new AuthResult(accessToken, refreshToken, account.UserGuid, account.Username));
    }
}
