/*
 * Builds paths to the bundled BepInEx and RedLoader zip archives inside a per-game folder under
 * the launcher's base directory, without checking that the files exist.
 */
using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.Core.Common.Resources;

/// <summary>
/// File path provider for resource locations that will be relative to the OS the launcher is run on.
/// This implementation targets Windows.
/// </summary>
public class WindowsResourceLocator : IResourceLocator
{
    public string GetBepInExArchivePath(GameInfo game)
    {
        return Path.Combine(AppContext.BaseDirectory, game.DirName, "BepInEx-windows.zip");
    }

    public string GetRedLoaderArchivePath(GameInfo game)
    {
        return Path.Combine(AppContext.BaseDirectory, game.DirName, "RedLoader.zip");
    }
}
