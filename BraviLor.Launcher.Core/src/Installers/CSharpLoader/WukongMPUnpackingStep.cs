/*
 * Installs the multiplayer mod and its loader into a game profile. InstallProfileAsync first
 * locates the game folder and asks the mods API for download links matching the requested loader
 * and mod versions. For each of the two packages it reuses a version-keyed cache folder, or fills
 * that folder through DownloadAndExtractAsync. The loader package is copied in two halves:
 * game-side files go into the game's b1 folder and the rest into the profile folder. The mod
 * package then replaces the profile's Mods folder under CSharpLoader.
 */
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Common.HostingPlatforms;
using BraviLor.Launcher.Core.Downloaders;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Installers.Manager;
using BraviLor.Launcher.Core.Models.Failures;
using Microsoft.Extensions.Logging;
using System.IO;

namespace BraviLor.Launcher.Core.Installers.CSharpLoader
{
    public class WukongMPUnpackingStep : IProfileInstallationStep
    {
        private readonly IGameHostingPlatformManager _gamePlatformManager;
        private readonly IModsApi _modsApi;
        private readonly ProgressCallbackDownloader _downloader;
        private readonly ILogger<WukongMPUnpackingStep> _logger;
        
        public WukongMPUnpackingStep(IGameHostingPlatformManager gamePlatformManager, IModsApi modsApi, ProgressCallbackDownloader downloader, ILogger<WukongMPUnpackingStep> logger)
        {
            _gamePlatformManager = gamePlatformManager;
            _modsApi = modsApi;
            _downloader = downloader;
            _logger = logger;
        }

        public async Task InstallProfileAsync(GameInfo gameInfo, ProfileInstallationOptions options, CancellationToken ct = default)
        {
            var gameInstallFolder = _gamePlatformManager.GetGameInstallFolder(gameInfo.Game);
            _logger.LogInformation("Game install folder: {GameDir}", gameInstallFolder);
            // Only null is rejected; an empty path would pass and make b1 resolve relative to the
            // current directory.
            if (gameInstallFolder == null)
                throw new ProfileInstallationException($"Couldn't find {gameInfo.Name} installation folder.");

            var binariesFolder = Path.Combine(gameInstallFolder, "b1");
            var profileCSharpLoaderDirectory = Path.Combine(options.ProfileFolder, "CSharpLoader");
            var profileModsDirectory = Path.Combine(profileCSharpLoaderDirectory, "Mods");

            // One request returns both the loader and mod links for the two requested versions, so
            // it must succeed before either package is touched.
            var wukongFilesResponse = await GetWukongFilesResponse(options, ct);

            if (!wukongFilesResponse.TryOk(out var wukongFiles))
            {
                // A 403 is reported as the account not being on the early access list; any other
                // failure reports the raw status code.
                if (wukongFilesResponse.StatusCode == System.Net.HttpStatusCode.Forbidden)
                {
                    throw new ProfileInstallationException("Your account is not on the early access list. If you think this is a mistake, contact us.");
                }
                throw new ProfileInstallationException($"Couldn't get resources: code {wukongFilesResponse.StatusCode}.");
            }
            
            #region Download + Unpacking CSharpLoader
            
            // The cache path is keyed by loader version, e.g. version 1.2.0 lands in the download
            // cache under Loader/1.2.0, so switching versions downloads again while reinstalling
            // the same version reuses the files.
            var loaderExtractFolder = Path.Combine(
                StorageHelper.GetDownloadCachePath(),
                "Loader",
                options.LoaderVersion
            );

            // An existing but empty folder counts as missing, which covers a folder left by
            // CreateDirectory in DownloadAndExtractAsync when nothing got extracted.
            if (!Directory.Exists(loaderExtractFolder) || Directory.GetFileSystemEntries(loaderExtractFolder).Length == 0)
            {
                _logger.LogInformation("CSharpLoader version {Version} not found in cache, downloading", options.LoaderVersion);
                await DownloadAndExtractAsync(loaderExtractFolder, wukongFiles.LoaderLink, options.OnLoaderProgress, ct);

            }
            else
            {
                _logger.LogInformation("CSharpLoader version {Version} already downloaded, skipping", options.LoaderVersion);
            }
            
            // The @GAME and @APPDATA folders of the extracted package are copied separately, to
            // the game's b1 folder and to the profile folder.
            var loaderGameFolder = Path.Combine(loaderExtractFolder, "@GAME");
            var loaderAppDataFolder = Path.Combine(loaderExtractFolder, "@APPDATA");

            await FileHelpers.CopyDirectoryAsync(loaderGameFolder, binariesFolder, ct);
            await FileHelpers.CopyDirectoryAsync(loaderAppDataFolder, options.ProfileFolder, ct);
            
            loaderExtractFolder = null;
            loaderAppDataFolder = null;
            
            #endregion
            
            #region Download + unpacking WukongMP
            
            var modExtractFolder = Path.Combine(
                StorageHelper.GetDownloadCachePath(),
                "Mods",
                "WukongMP",
                options.ModVersion
            );

            if (!Directory.Exists(modExtractFolder) || Directory.GetFileSystemEntries(modExtractFolder).Length == 0)
            {
                _logger.LogInformation("{ModName} version {Version} not found in cache, downloading", "WukongMP", options.ModVersion);
                await DownloadAndExtractAsync(modExtractFolder, wukongFiles.ModLink, options.OnModProgress, ct);
                
            }
            else
            {
                _logger.LogInformation("{ModName} version {Version} already downloaded, skipping", "WukongMP", options.ModVersion);
            }
            
            // Deleting the old Mods folder first stops files from a previously installed mod
            // version from lingering beside the new ones.
            if (Directory.Exists(profileModsDirectory))
            {
                Directory.Delete(profileModsDirectory, true);
            }
            
            // The whole mod cache folder is copied into the profile's CSharpLoader folder, not
            // into Mods directly.
            await FileHelpers.CopyDirectoryAsync(modExtractFolder, profileCSharpLoaderDirectory, ct);
            modExtractFolder = null;
            
            #endregion
        }

        private async Task<IOk<WukongFilesVersionResponse>> GetWukongFilesResponse(ProfileInstallationOptions options, CancellationToken ct)
        {
            return await _modsApi.GetWukongMpModFilesAsync(options.LoaderVersion, options.ModVersion, ct);
        }
        
            
        private async Task DownloadAndExtractAsync(string extractFolder, string downloadLink, IProgress<double> progress, CancellationToken ct)
        {
            // Created before the download so extraction has a target; on failure the catch below
            // removes it again.
            Directory.CreateDirectory(extractFolder);
            // GetTempFileName creates an empty file with a unique name, which serves as the
            // download target.
            var zipPath = Path.GetTempFileName();
            try
            {
                await _downloader.DownloadFileAsync(downloadLink, zipPath, progress, ct);
                await FileHelpers.Extract7ZAsync(zipPath, extractFolder, ct);
            }
            catch
            {
                // A part-filled cache folder would pass for a complete one on the next install.
                if (Directory.Exists(extractFolder))
                    Directory.Delete(extractFolder, true);
                throw;
            }
            finally
            {
                // Runs on both success and failure, so the downloaded archive is removed and only
                // the extracted copy in the cache is kept.
                File.Delete(zipPath);
            }
        }

    }
}
