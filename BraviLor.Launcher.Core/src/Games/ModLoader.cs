/*
 * The mod loader a game uses, held in GameInfo.ModLoader.
 */
namespace BraviLor.Launcher.Core.Games;

public enum ModLoader
{
    CSharpLoader
}
