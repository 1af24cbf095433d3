/*
 * Implements the hosting-platform helper for Steam on Windows. At construction it reads the Steam
 * install directory from the registry, or a default path, and builds a cache that maps app ids to
 * install folders, using libraryfolders.vdf and each app's manifest. IsGameInstalled answers only
 * from that cache. GetGameInstallFolder tries a settings override first, then the cache, then the
 * Windows uninstall registry entry. LaunchGame hands the app id to steam.exe.
 */
using System.Diagnostics;
using System.IO.Abstractions;
using Gameloop.Vdf;
using Gameloop.Vdf.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Settings;

namespace BraviLor.Launcher.Core.Common.HostingPlatforms;

public class SteamHelper : IGameHostingPlatformHelper
{
    /// <summary>
    /// Keys are app ids as decimal strings from long.ToString; values are
    /// steamapps\common\&lt;installdir&gt; paths. The cache is filled once, so a game installed
    /// after construction is not seen until a new instance is built.
    /// </summary>
    private readonly Dictionary<string, string> _steamLibraryCache;
    private readonly ISettingsManager _settingsManager;
    private readonly IFileSystem _fileSystem;
    private readonly ILogger<SteamHelper> _logger;

    public SteamHelper(IFileSystem fileSystem, ISettingsManager settingsManager, ILogger<SteamHelper> logger)
    {
        _fileSystem = fileSystem;
        _settingsManager = settingsManager;
        _logger = logger;
        // Runs last because ParseLibraryFolders uses _fileSystem and _logger; all file reading
        // happens here, inside the constructor.
        _steamLibraryCache = ParseLibraryFolders();
    }

    private Dictionary<string, string> ParseLibraryFolders()
    {
        var libraryFoldersFile = Path.Combine(GetSteamInstallDir(), "config", "libraryfolders.vdf");

        if (!_fileSystem.File.Exists(libraryFoldersFile))
        {
            _logger.LogWarning("Steam library folders file not found: {File}", libraryFoldersFile);
            // An empty cache makes IsGameInstalled false for every game and sends
            // GetGameInstallFolder on to the registry lookup.
            return new Dictionary<string, string>();
        }

        var fileContent = _fileSystem.File.ReadAllText(libraryFoldersFile);
        VProperty libraryFolders = VdfConvert.Deserialize(fileContent);
        var appLocations = new Dictionary<string, List<long>>();

        foreach (dynamic folder in libraryFolders.Value.Children())
        {
            var path = (string)folder.Value.path.Value;
            // A library path listed twice replaces its earlier app list.
            appLocations[path] = new List<long>();

            foreach (var app in folder.Value.apps.Value.Children())
            {
                // long.Parse throws FormatException on a non-numeric key, and the exception
                // escapes the constructor.
                var appId = long.Parse(app.Key);
                appLocations[path].Add(appId);
            }
        }

        var result = new Dictionary<string, string>();

        foreach (var (baseDir, appIds) in appLocations)
        {
            var appsDir = Path.Combine(baseDir, "steamapps");

            foreach (var appId in appIds)
            {
                // For example, app 123 in library D:\Lib gives
                // D:\Lib\steamapps\appmanifest_123.acf.
                var manifestFile = Path.Combine(appsDir, $"appmanifest_{appId}.acf");

                if (!_fileSystem.File.Exists(manifestFile))
                {
                    _logger.LogWarning("Steam app manifest file not found: {File}", manifestFile);
                    continue;
                }

                var manifestContent = _fileSystem.File.ReadAllText(manifestFile);
                dynamic manifest = VdfConvert.Deserialize(manifestContent);
                var installDir = (string)manifest.Value.installdir.Value;
                var gameName = (string)manifest.Value.name.Value;

                // An installdir of "MyGame" maps "123" to D:\Lib\steamapps\common\MyGame. If one
                // app id appears in two libraries, the later one wins.
                result[appId.ToString()] = Path.Combine(appsDir, "common", installDir);
                _logger.LogDebug(
                    "Found Steam game installation path for game {Game}: {Path}",
                    gameName,
                    result[appId.ToString()]
                );
            }
        }

        return result;
    }

    public string GetSteamInstallDir()
    {
        try
        {
            // Any exception here is logged and the code falls through to the default path.
            using var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Valve\Steam");
            var installPath = key?.GetValue("InstallPath");

            if (installPath is not null)
                return installPath.ToString()!;
        }
        catch (Exception ex)
        {
            _logger.LogError("Error reading Steam installation path: " + ex.Message);
        }

        // Returned when the key or value is missing, or when the read fails.
        return @"C:\Program Files (x86)\Steam";
    }

    public string GetSteamExePath()
    {
        return _fileSystem.Path.Combine(GetSteamInstallDir(), "steam.exe");
    }

    public bool IsGameInstalled(Game game)
    {
        var steamId = game.GetInfo().SteamId;
        // Only the cache is consulted, so a game found by the override or registry path in
        // GetGameInstallFolder can still report false.
        return _steamLibraryCache.ContainsKey(steamId);
    }

    public string? GetGameInstallFolder(Game game)
    {
        var appId = game.GetInfo().SteamId;
        // Settings are re-read from disk on every call, so changed overrides take effect without a
        // restart.
        var settings = _settingsManager.ReadSettingsFromDisk();

        // Lookup order is override, then cache, then the uninstall registry key; null is returned
        // if all three miss.
        if (settings.GameInstallationFolderOverrides.TryGetValue(game, out var folderOverride))
        {
            return folderOverride;
        }

        if (_steamLibraryCache.TryGetValue(appId, out var steamPath))
        {
            return steamPath;
        }

        var registryKey = $@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\Steam App {appId}";

        try
        {
            using var key = Registry.LocalMachine.OpenSubKey(registryKey);
            var installLocation = key?.GetValue("InstallLocation");

            if (installLocation is not null)
            {
                _logger.LogDebug("Found Steam game installation path in registry for game {AppId}: {Value}", appId, installLocation);
                return installLocation.ToString();
            }
        }
        catch (Exception ex)
        {
            _logger.LogError("Error reading Steam game installation path: {Error}", ex.Message);
        }

        return null;
    }


    public void LaunchGame(Game game, string args = "")
    {
        var steamId = game.GetInfo().SteamId;
        var programOrUrl = GetSteamExePath();

        // With steamId "123" and args "-x", Arguments is "-applaunch 123 -x"; empty args leave a
        // trailing space.
        Process.Start(new ProcessStartInfo
        {
            FileName = programOrUrl,
            Arguments = "-applaunch " + steamId + " " + args,
            UseShellExecute = true
        });

        // The log records the extra args but not the app id.
        _logger.LogInformation("Launched game with Steam, command: {Program} {Args}", programOrUrl, args);
    }
}
