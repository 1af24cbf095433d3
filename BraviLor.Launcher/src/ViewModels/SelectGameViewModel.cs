/*
 * Backs the game-mode picker: which mode tiles it shows.
 */
namespace BraviLor.Launcher.ViewModels;

public class SelectGameViewModel : ViewModelBase
{
    public bool IsCoopAvailable { get; } = true;

    public bool IsPvpAvailable { get; } = true;
}
