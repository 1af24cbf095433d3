/*
 * Turns a GameHostingPlatform value into the name shown to users; any value without a case throws
 * ArgumentOutOfRangeException.
 */
namespace BraviLor.Launcher.Core.Common.HostingPlatforms;

public static class GameHostingPlatformExtensions
{
    public static string ToFriendlyString(this GameHostingPlatform platform)
    {
        return platform switch
        {
            GameHostingPlatform.Steam => "Steam",
            GameHostingPlatform.EpicGames => "Epic Games",
            _ => throw new ArgumentOutOfRangeException(nameof(platform), platform, null)
        };
    }
}
