/*
 * Keeps the access token only in memory and passes the refresh token to the base class's
 * StoreDataAsync and RetrieveDataAsync, which use the file at GetStorageFilePath. StoreTokensAsync
 * sets the access token before the refresh token is saved, so OnAccessTokenRefresh fires first.
 */
using BraviLor.Launcher.Core.Common;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Identity
{
    public class SecureStorage : SecureStorageBase
    {
        private readonly ILogger<SecureStorage> _logger;
        private string? _accessToken;

        public SecureStorage(ILogger<SecureStorage> logger) : base(logger)
        {
            _logger = logger;
        }

        protected override string GetStorageFilePath()
        {
            return Path.Combine(StorageHelper.GetPersistentStoragePath(), "secure_storage.bin");
        }

        public string? AccessToken
        {
            get => _accessToken;
            private set
            {
                _accessToken = value;
                // Every assignment raises the event, even when the value is unchanged, and
                // handlers run synchronously before StoreTokensAsync goes on to save.
                OnAccessTokenRefresh?.Invoke();
            }
        }

        public event Action? OnAccessTokenRefresh;

        public async Task StoreTokensAsync(string accessToken, string refreshToken, CancellationToken ct = default)
        {
            _logger.LogDebug("Storing new tokens in Secure Storage");
            AccessToken = accessToken;
            await StoreDataAsync(refreshToken, ct);
        }

        public async Task<string?> RetrieveRefreshToken(CancellationToken ct = default)
        {
            return await RetrieveDataAsync(ct);
        }
    }
}
