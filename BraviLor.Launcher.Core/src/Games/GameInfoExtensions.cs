/*
 * Maps each Game value to a fixed GameInfo record holding its mod site, loader, display name,
 * folder name, store identifiers and process name. Both entries share the same Steam and Epic
 * identifiers and process name, so store lookups treat them as one installation, and only DirName
 * tells them apart.
 */
namespace BraviLor.Launcher.Core.Games;

public static class GameInfoExtensions
{
    public static GameInfo GetInfo(this Game game)
    {
        // A new GameInfo is built on every call, and any Game value without a case here throws
        // ArgumentOutOfRangeException.
        return game switch
        {
            Game.BlackMythWukongCoop => new GameInfo
            {
                Game = game,
                ModHosting = ModHostingWebsite.NexusMods,
                ModLoader = ModLoader.CSharpLoader,
                Name = "Black Myth: Wukong",
                DirName = "Black Myth Wukong Co-op",
                SteamId = "2358720",
                EpicAppName = "f53c5471fd0e47619e72b6d21a527abe",
                ProcessName = "b1-Win64-Shipping"
            },
            Game.BlackMythWukongPvp => new GameInfo
            {
                Game = game,
                ModHosting = ModHostingWebsite.NexusMods,
                ModLoader = ModLoader.CSharpLoader,
                Name = "Black Myth: Wukong",
                DirName = "Black Myth Wukong PvP",
                SteamId = "2358720",
                EpicAppName = "f53c5471fd0e47619e72b6d21a527abe",
                ProcessName = "b1-Win64-Shipping"
            },
            _ => throw new ArgumentOutOfRangeException(nameof(game), game, null)
        };
    }
}
