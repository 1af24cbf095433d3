/*
 * Defines the per-platform contract for checking whether a game is installed, finding its folder
 * and launching it.
 */
using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.Core.Common.HostingPlatforms;

public interface IGameHostingPlatformHelper
{
    bool IsGameInstalled(Game game);
    string? GetGameInstallFolder(Game game);
    void LaunchGame(Game game, string args = "");
}
