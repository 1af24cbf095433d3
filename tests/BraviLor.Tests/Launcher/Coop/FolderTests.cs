/*
 * Walks one co-op player through choosing the game folder, with settings kept apart by
 * SettingsScope and a new game folder from Repository. Launching with no folder found asks for
 * one, then refuses a b1 subfolder without saving it. Choosing the game folder from the window's
 * menu saves it as an override, and the next opening of the dialog shows it again.
 */
using Avalonia.Controls.Notifications;
using Avalonia.Headless.XUnit;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Settings;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.Views.Dialogs;
using BraviLor.Tests.LauncherCore;
using BraviLor.Tests.Support;

namespace BraviLor.Tests.Launcher.Coop;

[Collection(BackendCollection.Name)]
public sealed class FolderTests(BackendFixture backend)
{
    // What the folder picker hands the dialog once a folder is chosen. The dialog reads the current
    // folder in the background as it opens; a user picks only a moment later.
    private static async Task Pick(GamePathDialog dialog, string folder)
    {
        // The one-second wait lets the dialog's own read of the current folder go first, so the
        // pick lands after it, as a user's would.
        await Task.Delay(TimeSpan.FromSeconds(1));
        dialog.ViewModel.SelectedFolder = folder;
        dialog.ViewModel.Refresh();
    }

    [AvaloniaFact]
    public async Task Without_a_store_install_launching_asks_for_the_folder_refuses_one_without_b1_and_the_menu_saves_a_good_one()
    {
        using var settings = new SettingsScope();
        var game = Repository.NewGameFolder();
        var page = await CoopPage.Open(backend.BaseUrl, CoopPage.Owner);
        var room = await page.Select(await page.CreateRoom(Region.EuWest));
        // GameFolder showing Resources.NotFound means no install was found before the launch
        // starts.
        await LauncherRun.WaitUntil(() => page.ViewModel.GameFolder == Resources.NotFound);

        // The launch is started but not awaited yet, since it waits on the dialog the test answers
        // next.
        var launch = room.LaunchGameCommand.ExecuteAsync(null);
        await page.Toast(Resources.SteamGameInstallationFolderNotFoundPleaseSelect, NotificationType.Warning);
        var asked = await page.Dialog<GamePathDialog>();
        // The b1 subfolder is picked instead of the game folder, which the launch must refuse with
        // a warning and leave unsaved.
        await Pick(asked, Path.Combine(game, "b1"));
        CoopPage.Press(asked, "PositiveButton");
        await launch;
        await page.Toast(Resources.InvalidFolderSelectedExpectedB1, NotificationType.Warning);
        Assert.False(page.Shows<ProgressDialog>());
        Assert.Empty(new SettingsManager().ReadSettingsFromDisk().GameInstallationFolderOverrides);

        // Menu entry 2 is the game folder entry.
        page.ClickMenu(2);
        var chosen = await page.Dialog<GamePathDialog>();
        await Pick(chosen, game);
        Assert.True(CoopPage.ShowsPath(chosen, game));
        CoopPage.Press(chosen, "PositiveButton");
        await LauncherRun.WaitUntil(() => page.ViewModel.GameFolder == game);
        Assert.Equal(game, new SettingsManager().ReadSettingsFromDisk().GameInstallationFolderOverrides[Game.BlackMythWukongCoop]);

        page.ClickMenu(2);
        var shown = await page.Dialog<GamePathDialog>();
        // The dialog fills in the folder as it opens, so the test waits for the path; the negative
        // button then closes it without a change, and the folder the test made is deleted.
        await LauncherRun.WaitUntil(() => CoopPage.ShowsPath(shown, game));
        CoopPage.Press(shown, "NegativeButton");
        Directory.Delete(game, true);
    }
}
