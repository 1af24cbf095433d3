/*
 * The two games the launcher knows, keyed on by GameInfo.Game.
 */
namespace BraviLor.Launcher.Core.Games;

public enum Game
{
    BlackMythWukongCoop,
    BlackMythWukongPvp
}
