/*
 * Lists the supported hosting platforms and declares a manager contract that finds a game's
 * platform, holds a preferred platform, and resolves install folders and launches.
 */
using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.Core.Common.HostingPlatforms;

public enum GameHostingPlatform { Steam, EpicGames }
public interface IGameHostingPlatformManager
{
    void FindGameInstallationPlatform(Game game);
    GameHostingPlatform PreferredPlatform { get; set; }
    string? GetGameInstallFolder(Game game);
    void LaunchGame(Game game, string args = "");
}
