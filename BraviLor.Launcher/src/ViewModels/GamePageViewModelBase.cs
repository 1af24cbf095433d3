/*
 * Base of the view models that belong to one game's pages; GameInfo is that game's data.
 */
using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.ViewModels;

public abstract class GamePageViewModelBase : ViewModelBase
{
    protected GamePageViewModelBase(Game game)
    {
        GameInfo = game.GetInfo();
    }

    public GameInfo? GameInfo { get; }
}
