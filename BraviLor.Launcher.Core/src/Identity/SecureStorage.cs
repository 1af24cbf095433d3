/*
 * Keeps the access token only in memory and passes the refresh token to the base class's
 * StoreDataAsync and RetrieveDataAsync, which use the file at GetStorageFilePath. StoreTokensAsync
 * sets the access token before the refresh token is saved, so OnAccessTokenRefresh fires first.
 */
using BraviLor.Launcher.Core.Common;
using Microsoft.Extensions.Logging;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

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

        /// <summary>
        /// A null refresh token is kept nowhere: any stored one is deleted ("remember me" off).
        /// </summary>
        public async Task StoreTokensAsync(string accessToken, string? refreshToken, CancellationToken ct = default)
        {
            _logger.LogDebug("Storing new tokens in Secure Storage");
            AccessToken = accessToken;
            if (refreshToken != null)
                await StoreDataAsync(refreshToken, ct);
            else
                File.Delete(GetStorageFilePath());
        }

        public void ClearTokens()
        {
            _logger.LogDebug("Clearing tokens from Secure Storage");
            AccessToken = null;
            File.Delete(GetStorageFilePath());
        }

        public async Task<string?> RetrieveRefreshToken(CancellationToken ct = default)
        {
            return await RetrieveDataAsync(ct);
        }
    }

    public abstract class PlainStorageBase
    {
        private readonly ILogger<SecureStorage> logger;

        protected abstract string GetStorageFilePath();

        protected PlainStorageBase(ILogger<SecureStorage> logger)
        {
            this.logger = logger;
        }

        protected static byte[] EncodeData(string data)
        {
            return Encoding.UTF8.GetBytes(data);
        }

        protected string? DecodeData(byte[] bytes)
        {
            try
            {
                return Encoding.UTF8.GetString(bytes);
            }
            catch (CryptographicException ex)
            {
                logger.LogError(ex, "Failed to decode data");
                File.Delete(GetStorageFilePath());
                return null;
            }
        }

        protected async Task StoreDataAsync(string data, CancellationToken ct = default)
        {
            var encoded = EncodeData(data);
            await File.WriteAllBytesAsync(GetStorageFilePath(), encoded, ct);
        }

        public async Task<string?> RetrieveDataAsync(CancellationToken ct = default)
        {
            if (File.Exists(GetStorageFilePath()))
            {
                var bytes = await File.ReadAllBytesAsync(GetStorageFilePath(), ct);
                return DecodeData(bytes);
            }
            // no data stored
            return null;
        }
    }

    public abstract class SecureStorageBase
    {
        private readonly ILogger<SecureStorage> logger;

        protected abstract string GetStorageFilePath();

        protected SecureStorageBase(ILogger<SecureStorage> logger)
        {
            this.logger = logger;
        }

        // Encrypt data using Windows DPAPI
        protected static byte[] ProtectData(string data)
        {
            // Encrypt data using DPAPI
            // DataProtectionScope.CurrentUser ensures that the data is protected with the current user's key
            return ProtectedData.Protect(Encoding.UTF8.GetBytes(data), optionalEntropy: null, DataProtectionScope.CurrentUser);
        }

        protected string? UnprotectData(byte[] encryptedBytes)
        {
            try
            {
                // Decrypt using DPAPI
                var unprotectedBytes = ProtectedData.Unprotect(encryptedBytes, optionalEntropy: null, DataProtectionScope.CurrentUser);
                return Encoding.UTF8.GetString(unprotectedBytes);
            }
            catch (CryptographicException ex)
            {
                logger.LogError(ex, "Failed to decrypt data");
                File.Delete(GetStorageFilePath());
                return null;
            }
        }

        protected async Task StoreDataAsync(string data, CancellationToken ct = default)
        {
            var encrypted = ProtectData(data);
            await File.WriteAllBytesAsync(GetStorageFilePath(), encrypted, ct);
        }

        public async Task<string?> RetrieveDataAsync(CancellationToken ct = default)
        {
            if (File.Exists(GetStorageFilePath()))
            {
                var encrypted = await File.ReadAllBytesAsync(GetStorageFilePath(), ct);
                return UnprotectData(encrypted);
            }

            // no data stored
            return null;
        }
    }
}
