using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.Core.Launchers;

public interface IGameLauncher
{
    /// <summary>
    /// Starts the game's own executable with the given key/value pairs as environment variables.
    /// </summary>
    Task LaunchVanillaGameAsync(GameInfo gameInfo, IReadOnlyDictionary<string, string> environmentVariables, CancellationToken ct = default);

    /// <summary>
    /// Starts the game with the mods installed in a profile folder.
    /// </summary>
    Task LaunchGameProfileAsync(GameInfo gameInfo, string profilePath, CancellationToken ct = default);
}
