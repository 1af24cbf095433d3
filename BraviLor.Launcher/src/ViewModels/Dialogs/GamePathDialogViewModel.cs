/*
 * Shows a game's install folder, read from the hosting platform manager in InitializeAsync; since
 * the SelectedFolder setter raises no notification, Refresh has to follow any change to it.
 */
using BraviLor.Launcher.Core.Common.HostingPlatforms;
using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.ViewModels.Dialogs;

public class GamePathDialogViewModel(Game game, IGameHostingPlatformManager pathManager) : ViewModelBase
{
    public string? SelectedFolder { get; set; }

    /// <summary>
    /// Zero-width spaces between characters let a long path wrap anywhere; a dash shows when no
    /// folder is set.
    /// </summary>
    public string DisplayedPath =>
        SelectedFolder is not null ? string.Join('\u200B', SelectedFolder.ToCharArray()) : "—";

    public bool FolderSelected => SelectedFolder != null;

    public override async Task InitializeAsync(CancellationToken ct = default)
    {
        await base.InitializeAsync(ct);
        SelectedFolder = pathManager.GetGameInstallFolder(game);
        Refresh();
    }

    public void Refresh()
    {
        OnPropertyChanged(nameof(DisplayedPath));
        OnPropertyChanged(nameof(FolderSelected));
    }
}
