/*
 * The site a game's mods come from, held in GameInfo.ModHosting.
 */
namespace BraviLor.Launcher.Core.Games;

public enum ModHostingWebsite
{
    NexusMods
}
