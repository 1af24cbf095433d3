using System.IO.Abstractions;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Common.HostingPlatforms;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Settings;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.LauncherCore;

// The launcher keeps its settings in one file in the user's application data, and the store helpers
// read Windows paths relative to the working folder, so these tests run one at a time.
[CollectionDefinition(nameof(LauncherCoreCollection), DisableParallelization = true)]
public class LauncherCoreCollection;

internal static class LauncherCoreSupport
{
    /// <summary>The store services as the launcher registers them.</summary>
    public static IServiceCollection AddStores(this IServiceCollection services)
    {
        services.AddLogging();
        services.AddSingleton<IFileSystem, FileSystem>();
        services.AddSingleton<ISettingsManager, SettingsManager>();
        services.AddKeyedSingleton<IGameHostingPlatformHelper, SteamHelper>(GameHostingPlatform.Steam);
        services.AddKeyedSingleton<IGameHostingPlatformHelper, EpicGamesHelper>(GameHostingPlatform.EpicGames);
        services.AddSingleton<IGameHostingPlatformManager, GameHostingPlatformManager>();
        return services;
    }

    public static string NewTempFolder() => Directory.CreateTempSubdirectory("bravilor-test-").FullName;

    public static void WriteFile(string path, string text)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        File.WriteAllText(path, text);
    }
}

/// <summary>
/// Starts from settings without install-folder overrides and puts the settings file back as it was.
/// </summary>
internal sealed class SettingsScope : IDisposable
{
    private readonly SettingsManager _manager = new();
    private readonly string _path = Path.Combine(StorageHelper.GetPersistentStoragePath(), "settings.json");
    private readonly string? _saved;

    public SettingsScope()
    {
        _saved = File.Exists(_path) ? File.ReadAllText(_path) : null;
        var settings = _manager.ReadSettingsFromDisk();
        settings.GameInstallationFolderOverrides.Clear();
        _manager.WriteSettingsToDisk(settings);
    }

    public void Override(Game game, string folder)
    {
        var settings = _manager.ReadSettingsFromDisk();
        settings.GameInstallationFolderOverrides[game] = folder;
        _manager.WriteSettingsToDisk(settings);
    }

    public void Dispose()
    {
        if (_saved == null) File.Delete(_path);
        else File.WriteAllText(_path, _saved);
    }
}

/// <summary>Makes a fresh temporary folder the working folder until disposed.</summary>
internal sealed class WorkingFolder : IDisposable
{
    private readonly string _previous = Directory.GetCurrentDirectory();
    public string Root { get; } = LauncherCoreSupport.NewTempFolder();

    public WorkingFolder() => Directory.SetCurrentDirectory(Root);

    public void Dispose()
    {
        Directory.SetCurrentDirectory(_previous);
        Directory.Delete(Root, true);
    }
}
