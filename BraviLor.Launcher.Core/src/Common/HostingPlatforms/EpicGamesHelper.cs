/*
 * Answers install and launch questions for Epic Games by reading the launcher's *.item manifest
 * files once, at construction, into a dictionary keyed by AppName. IsGameInstalled and LaunchGame
 * rely only on that cached snapshot, so games installed or moved later are not seen until a new
 * instance is built. GetGameInstallFolder first checks the user's saved override in settings and
 * falls back to the manifest's InstallLocation.
 */
using System.Diagnostics;
using System.IO.Abstractions;
using System.Text.Json;
using BraviLor.Launcher.Core.Settings;
using BraviLor.Launcher.Core.Games;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Common.HostingPlatforms;

public class EpicGamesHelper : IGameHostingPlatformHelper
{
    /// <summary>
    /// Keys are matched against GameInfo.EpicAppName. A missing manifest folder leaves the
    /// dictionary empty, so every game reads as not installed on Epic.
    /// </summary>
    private readonly Dictionary<string, EpicGamesManifest> _manifestCache;
    private readonly ILogger<EpicGamesHelper> _logger;
    private readonly ISettingsManager _settingsManager;
    private readonly IFileSystem _fileSystem;

    public EpicGamesHelper(IFileSystem fileSystem, ISettingsManager settingsManager, ILogger<EpicGamesHelper> logger)
    {
        _fileSystem = fileSystem;
        _settingsManager = settingsManager;
        _logger = logger;
        _manifestCache = ParseManifestFiles();
    }

    private Dictionary<string, EpicGamesManifest> ParseManifestFiles()
    {
        // Manifest files for Epic Games and instruction on how to parse them are here
        // https://unrealcommunity.wiki/epic-games-launcher-data-qdr24tlq
        var manifestFolder = Path.Combine(@"C:\ProgramData\Epic\EpicGamesLauncher\Data\Manifests");
        if (!_fileSystem.Directory.Exists(manifestFolder))
        {
            _logger.LogWarning("Epic games manifest folder not found: {File}", manifestFolder);
            return new Dictionary<string, EpicGamesManifest>();
        }

        var cachedManifests = new Dictionary<string, EpicGamesManifest>();

        var filePaths = _fileSystem.Directory.GetFiles(manifestFolder, "*.item");
        foreach (var filePath in filePaths)
        {
            try
            {
                var json = _fileSystem.File.ReadAllText(filePath);
                // Property names must match the JSON exactly. Because the members are required, a
                // file lacking any of them throws JsonException and is logged in the catch, while
                // null comes back only for a literal JSON null.
                var manifest = JsonSerializer.Deserialize<EpicGamesManifest>(json);
                if (manifest == null)
                {
                    _logger.LogError("Invalid manifest file {File}: missing required fields", filePath);
                    continue;
                }

                // If two files share an AppName, the one read later replaces the earlier one.
                cachedManifests[manifest.AppName] = manifest;
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Error parsing manifest file {File}", filePath);
            }
        }

        return cachedManifests;
    }

    public bool IsGameInstalled(Game game)
    {
        var appId = game.GetInfo().EpicAppName;
        return _manifestCache.ContainsKey(appId);
    }

    public string? GetGameInstallFolder(Game game)
    {
        var appId = game.GetInfo().EpicAppName;

        // First check if the user had overridden the install location in Settings
        if (_settingsManager.ReadSettingsFromDisk().GameInstallationFolderOverrides.TryGetValue(game, out var locationOverride))
            return locationOverride;

        // Game install location derived from the Epic Games Launcher manifest files
        string? installLocation = null;
        if (_manifestCache.TryGetValue(appId, out var manifest)) installLocation = manifest.InstallLocation;

        return installLocation;
    }

    public void LaunchGame(Game game, string args = "")
    {
        var appId = game.GetInfo().EpicAppName;
        var manifest = _manifestCache.GetValueOrDefault(appId);
        if (manifest == null)
        {
            _logger.LogError("Game manifest not found for game ID: {AppId}", appId);
            return;
        }

        var process = Path.Combine(manifest.InstallLocation, manifest.LaunchExecutable);
        // UseShellExecute lets the operating system open the path directly, and the arguments are
        // passed to the executable unchanged.
        Process.Start(new ProcessStartInfo
        {
            FileName = process,
            Arguments = args,
            UseShellExecute = true
        });
        _logger.LogInformation("Launched game with Epic Games Launcher, command: {Program} {Args}", process, args);
    }

    private class EpicGamesManifest
    {
        public required string LaunchExecutable { get; set; }

        public required string InstallLocation { get; set; }

        public required string CatalogNamespace { get; set; }

        public required string CatalogItemId { get; set; }

        public required string AppName { get; set; }
    }
}
