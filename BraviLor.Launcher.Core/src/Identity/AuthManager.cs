/*
 * Signs the user in and out through IAuthApi, the one API client without TokenRefreshHandler (that
 * handler calls back into this class). Every sign-in hands the tokens to SecureStorage; the refresh
 * token goes to disk only with "remember me", otherwise it is kept in memory for this run alone.
 * Who is signed in (user GUID, name, roles) is read from the access token's claims, which a token
 * refresh renews as well.
 */
using System.Buffers.Text;
using System.Text.Json;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Insights;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Identity
{
    public class AuthManager
    {
        private readonly IAuthApi _authApi;
        private readonly SecureStorage _secureStorage;
        private readonly ILogger<AuthManager> _logger;
        // The refresh token of a session without "remember me"; null when it is stored on disk.
        private string? _sessionRefreshToken;

        public AuthManager(IAuthApi authApi, SecureStorage secureStorage, ILogger<AuthManager> logger)
        {
            _authApi = authApi;
            _secureStorage = secureStorage;
            _logger = logger;
        }

        public bool IsLoggedIn => UserGuid != null;

        public Guid? UserGuid { get; private set; }

        public string? Username { get; private set; }

        public bool TesterFeaturesEnabled { get; private set; }

        /// <returns>null once signed in, otherwise the backend's error message (or the HTTP status).</returns>
        public Task<string?> LoginAsync(string email, string password, bool rememberMe, CancellationToken ct = default)
        {
            return SignInAsync(() => _authApi.LoginAsync(new LoginCommand(email, password), ct),
                response => response.TryBadRequest(out var problem) ? problem.Detail ?? problem.Title : null,
                rememberMe, ct);
        }

        /// <summary>
        /// Creates the account and signs in. The user name is the part of the e-mail before the '@'.
        /// </summary>
        /// <returns>null once signed in, otherwise the backend's error message (or the HTTP status).</returns>
        public Task<string?> RegisterAsync(string email, string password, bool rememberMe, CancellationToken ct = default)
        {
            return SignInAsync(() => _authApi.RegisterAsync(new CreateUserRequest(email, email.Split('@')[0], password), ct),
                response => response.TryBadRequest(out var message) ? message : null,
                rememberMe, ct);
        }

        /// <returns>null once signed in, otherwise the backend's error code (or the HTTP status).</returns>
        public Task<string?> ExchangeDiscordCodeAsync(string code, bool rememberMe, CancellationToken ct = default)
        {
            return SignInAsync(() => _authApi.DiscordLoginAsync(new DiscordLoginRequest(code), ct),
                response => response.TryBadRequest(out var error) ? error.Code : null,
                rememberMe, ct);
        }

        /// <summary>
        /// Renews the session from the refresh token. Returns false, and never throws unless
        /// cancelled, when there is no token or the backend can't be reached or refuses it.
        /// </summary>
        public async Task<bool> RefreshTokenAsync(CancellationToken ct = default)
        {
            try
            {
                var refreshToken = _sessionRefreshToken ?? await _secureStorage.RetrieveRefreshToken(ct);
                if (refreshToken == null)
                    return false;

                var response = await _authApi.RefreshAsync(new RefreshRequest(refreshToken), ct);
                if (response.TryOk(out var result))
                {
                    await StoreSessionAsync(result.AccessToken, result.RefreshToken, _sessionRefreshToken == null, ct);
                    return true;
                }

                _logger.LogWarning("The backend refused the token refresh: {StatusCode}", response.StatusCode);
            }
            catch (Exception ex) when (!ct.IsCancellationRequested)
            {
                _logger.LogWarning(ex, "Could not refresh the session");
            }

            return false;
        }

        public async Task LogoutAsync(CancellationToken ct = default)
        {
            var refreshToken = _sessionRefreshToken ?? await _secureStorage.RetrieveRefreshToken(ct);
            _sessionRefreshToken = null;
            _secureStorage.ClearTokens();
            UserGuid = null;
            Username = null;
            TesterFeaturesEnabled = false;
            Telemetry.UserGuid = string.Empty;

            if (refreshToken == null)
                return;
            try
            {
                await _authApi.LogoutAsync(new RefreshRequest(refreshToken), ct);
            }
            catch (HttpRequestException ex)
            {
                _logger.LogWarning(ex, "Could not end the session on the backend");
            }
        }

        private async Task<string?> SignInAsync<TResponse>(Func<Task<TResponse>> call, Func<TResponse, string?> badRequest,
            bool rememberMe, CancellationToken ct) where TResponse : IOk<AuthResult>
        {
            try
            {
                var response = await call();
                if (response.TryOk(out var result))
                {
                    await StoreSessionAsync(result.AccessToken, result.RefreshToken, rememberMe, ct);
                    return null;
                }

                var error = badRequest(response) ?? response.StatusCode.ToString();
                _logger.LogWarning("Sign-in refused ({StatusCode}): {Error}", response.StatusCode, error);
                return error;
            }
            catch (HttpRequestException ex)
            {
                _logger.LogError(ex, "Could not reach the backend to sign in");
                return ex.Message;
            }
        }

        private async Task StoreSessionAsync(string accessToken, string refreshToken, bool rememberMe, CancellationToken ct)
        {
            _sessionRefreshToken = rememberMe ? null : refreshToken;
            await _secureStorage.StoreTokensAsync(accessToken, rememberMe ? refreshToken : null, ct);

            // The access token is a JWT; its payload holds the claims about the user.
            using var claims = JsonDocument.Parse(Base64Url.DecodeFromChars(accessToken.Split('.')[1]));
            var root = claims.RootElement;
            UserGuid = Guid.Parse(root.GetProperty("sub").GetString()!);
            Username = root.TryGetProperty("name", out var name) ? name.GetString() : null;
            TesterFeaturesEnabled = root.TryGetProperty("role", out var role)
                && (role.ValueKind == JsonValueKind.Array ? role.EnumerateArray().Any(IsTester) : IsTester(role));
            Telemetry.UserGuid = UserGuid.Value.ToString();
        }

        private static bool IsTester(JsonElement role)
        {
            return string.Equals(role.GetString(), "tester", StringComparison.OrdinalIgnoreCase);
        }
    }
}
