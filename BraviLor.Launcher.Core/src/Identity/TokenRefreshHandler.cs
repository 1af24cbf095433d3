/*
 * Puts the in-memory access token on each outgoing request as a Bearer header. On a 401 it asks
 * AuthManager to refresh and, if that succeeds, reads the token again from the shared
 * SecureStorage and resends the same request.
 */
using System.Net;
using System.Net.Http.Headers;

namespace BraviLor.Launcher.Core.Identity
{
    public class TokenRefreshHandler : DelegatingHandler
    {
        private readonly SecureStorage _tokenService;
        private readonly AuthManager _authManager;

        public TokenRefreshHandler(SecureStorage tokenService, AuthManager authManager)
        {
            _tokenService = tokenService;
            _authManager = authManager;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken ct)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _tokenService.AccessToken);

            var response = await base.SendAsync(request, ct);

            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Only one retry is made: a failed refresh or a second 401 is returned to the
                // caller as is.
                if (await _authManager.RefreshTokenAsync(ct))
                {
                    // The rejected response is disposed before its variable is replaced by the
                    // retry's response.
                    response.Dispose();
                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _tokenService.AccessToken);
                    response = await base.SendAsync(request, ct);
                }
            }

            return response;
        }
    }
}
