/*
 * Starts Black Myth: Wukong by running its shipping executable from the detected install folder
 * (b1/Binaries/Win64/<ProcessName>.exe) directly, not through a store, because the connection
 * details reach the game as environment variables. A profile launch points MOD_FOLDER at the
 * profile's CSharpLoader/Mods folder, where the install step puts the mod.
 */
using System.Diagnostics;
using BraviLor.Launcher.Core.Common.HostingPlatforms;
using BraviLor.Launcher.Core.Games;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Launchers;

public class BlackMythWukongLauncher : IGameLauncher
{
    private readonly IGameHostingPlatformManager _gamePlatformManager;
    private readonly ILogger<BlackMythWukongLauncher> _logger;

    public BlackMythWukongLauncher(IGameHostingPlatformManager gamePlatformManager, ILogger<BlackMythWukongLauncher> logger)
    {
        _gamePlatformManager = gamePlatformManager;
        _logger = logger;
    }

    public Task LaunchVanillaGameAsync(GameInfo gameInfo, IReadOnlyDictionary<string, string> environmentVariables, CancellationToken ct = default)
    {
        var gameInstallFolder = _gamePlatformManager.GetGameInstallFolder(gameInfo.Game)
                                ?? throw new InvalidOperationException($"Couldn't find {gameInfo.Name} installation folder.");
        var binariesFolder = Path.Combine(gameInstallFolder, "b1", "Binaries", "Win64");
        var executable = Path.Combine(binariesFolder, gameInfo.ProcessName + ".exe");

        var startInfo = new ProcessStartInfo
        {
            FileName = executable,
            WorkingDirectory = binariesFolder,
            UseShellExecute = false
        };
        foreach (var (key, value) in environmentVariables)
            startInfo.Environment[key] = value;

        using var process = Process.Start(startInfo);
        _logger.LogInformation("Launched {Game} from {Executable}", gameInfo.Name, executable);
        return Task.CompletedTask;
    }

    public Task LaunchGameProfileAsync(GameInfo gameInfo, string profilePath, CancellationToken ct = default)
    {
        var environmentVariables = new Dictionary<string, string>
        {
            { "MOD_FOLDER", Path.Combine(profilePath, "CSharpLoader", "Mods") }
        };
        return LaunchVanillaGameAsync(gameInfo, environmentVariables, ct);
    }
}
