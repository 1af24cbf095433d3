/*
 * Resolves archive paths for two loader packages per game.
 */
using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.Core.Common.Resources;

public interface IResourceLocator
{
    string GetBepInExArchivePath(GameInfo game);
    string GetRedLoaderArchivePath(GameInfo game);
}
