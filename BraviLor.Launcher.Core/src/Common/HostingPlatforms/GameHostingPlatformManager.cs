/*
 * Picks which store-specific helper handles a game, resolving one keyed service per
 * GameHostingPlatform value, and forwards install-folder and launch requests to it. Each request
 * re-runs detection first, so PreferredPlatform reflects the latest check.
 */
using BraviLor.Launcher.Core.Games;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Common.HostingPlatforms;

public class GameHostingPlatformManager : IGameHostingPlatformManager
{
    private readonly ILogger<GameHostingPlatformManager> _logger;
    private readonly IServiceProvider _serviceProvider;

    public GameHostingPlatformManager(IServiceProvider serviceProvider, ILogger<GameHostingPlatformManager> logger)
    {
        _serviceProvider = serviceProvider;
        _logger = logger;
    }

    public GameHostingPlatform PreferredPlatform { get; set; }

    public void FindGameInstallationPlatform(Game game)
    {
        // Platforms are tried in enum declaration order, and the first one that reports the game
        // installed wins. If none does, PreferredPlatform is default(GameHostingPlatform).
        PreferredPlatform = default;
        foreach (var platform in Enum.GetValues<GameHostingPlatform>())
        {
            // GetRequiredKeyedService throws if no helper is registered under this platform key.
            var platformService = _serviceProvider.GetRequiredKeyedService<IGameHostingPlatformHelper>(platform);
            if (platformService.IsGameInstalled(game))
            {
                PreferredPlatform = platform;
                _logger.LogDebug("Found game {GameName} on platform {Platform}", game.GetInfo().Name, platform);
                return;
            }
        }
    }

    public string? GetGameInstallFolder(Game game)
    {
        FindGameInstallationPlatform(game);
        var platformService = _serviceProvider.GetRequiredKeyedService<IGameHostingPlatformHelper>(PreferredPlatform);
        return platformService.GetGameInstallFolder(game);
    }

    public void LaunchGame(Game game, string args = "")
    {
        FindGameInstallationPlatform(game);
        var platformService = _serviceProvider.GetRequiredKeyedService<IGameHostingPlatformHelper>(PreferredPlatform);
        platformService.LaunchGame(game, args);
    }
}
