/*
 * Drives the PvP window and its view model as the launcher resolves them, against the test
 * backend. Each test signs in one of two accounts, shows the window and waits until a region is
 * selected. Clicks are a real press and release at a control's centre, so hit testing and the
 * bound command both take part. Notifications are caught by subscribing to INotificationDisplay.
 * Tests that start the game point the PvP folder at a fresh game folder inside a SettingsScope,
 * read back the variables the game was started with, and delete that folder afterwards.
 */
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Input.Platform;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using BraviLor.Launcher.Core;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Regions;
using BraviLor.Launcher.Core.UI;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views;
using BraviLor.Launcher.Views.Dialogs;
using BraviLor.Launcher.Views.Wukong;
using BraviLor.Tests.LauncherCore;
using BraviLor.Tests.Support;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher.Pvp;

/// <summary>
/// The PvP window's jobs through the window and its view model as the launcher resolves them,
/// against the backend stand-in and a game folder holding the game stand-in (stubs/Game).
/// </summary>
[Collection(BackendCollection.Name)]
public sealed class PvpWindowTests(BackendFixture backend)
{
    private const string Player = "player";
    private const string Tester = "tester";

    private async Task<LauncherRun> SignedIn(string account)
    {
        var run = new LauncherRun(backend.BaseUrl);
        await run.Auth.LogoutAsync();
        // LoginAsync returns null when the login succeeds.
        Assert.Null(await run.Auth.LoginAsync($"{account}@bravilor.test", $"{account}-password", rememberMe: false));
        return run;
    }

    private static async Task<(WukongPvpWindow, WukongPvpViewModel)> ShowWindow(LauncherRun run)
    {
        var vm = run.Services.GetRequiredService<WukongPvpViewModel>();
        var window = new WukongPvpWindow { DataContext = vm };
        BraviLor.Launcher.App.AssignMainWindow(window);
        window.Activate();
        // Regions load asynchronously, so a test only starts once one of them has been selected.
        await LauncherRun.WaitUntil(() => vm.SelectedRegion != null);
        return (window, vm);
    }

    private static List<(NotificationType Type, string Text)> Notifications(LauncherRun run)
    {
        var shown = new List<(NotificationType, string)>();
        // The list grows for as long as the provider lives; each call starts a new list with its
        // own handler.
        run.Services.GetRequiredService<INotificationDisplay>().OnNotificationRequested += (type, text) => shown.Add((type, text));
        return shown;
    }

    /// <summary>
    /// Exactly one button in the window may be bound to the command, or Single throws.
    /// </summary>
    private static Button ButtonFor(Window window, ICommand command) =>
        window.GetVisualDescendants().OfType<Button>().Single(b => b.Command == command);

    /// <summary>A press and release of the left mouse button over the control's centre.</summary>
    private static void Click(Window window, Control control)
    {
        var point = control.TranslatePoint(new Point(control.Bounds.Width / 2, control.Bounds.Height / 2), window)!.Value;
        window.MouseDown(point, MouseButton.Left);
        window.MouseUp(point, MouseButton.Left);
        // Running the dispatcher's jobs lets the work the click queued run before the test checks
        // anything.
        Dispatcher.UIThread.RunJobs();
    }

    [AvaloniaFact]
    public async Task Regions_fill_from_the_ping_cache_with_the_first_selected_and_refresh_keeps_the_choice()
    {
        var run = await SignedIn(Player);
        var pinger = run.Services.GetRequiredService<RegionPinger>();
        var cached = await pinger.GetCachedRegionsAsync();
        var (window, vm) = await ShowWindow(run);
        // The window lists the cached regions in the same order, pairing each cached ping with its
        // label.
        Assert.Equal(cached.Select(r => (r.Region, r.PingMs)), vm.Regions.Select(r => (r.Region, r.PingLabel)));
        Assert.Same(vm.Regions[0], vm.SelectedRegion);

        var regionBox = window.GetVisualDescendants().OfType<ComboBox>().Single(c => c.ItemsSource == vm.Regions);
        // Selecting index 2 through the combo box needs at least three cached regions.
        regionBox.SelectedIndex = 2;
        var chosen = vm.Regions[2].Region;
        // A refresh replaces the items with new objects, so the test waits until this old first
        // item is gone.
        var shown = vm.Regions[0];
        Click(window, ButtonFor(window, vm.RefreshRegionsCommand));

        await LauncherRun.WaitUntil(() => vm.Regions.Count > 0 && !vm.Regions.Contains(shown));
        // The choice survives the refresh by region value, and the combo box shows the new object
        // for it.
        Assert.Equal(chosen, vm.SelectedRegion?.Region);
        Assert.Same(vm.SelectedRegion, regionBox.SelectedItem);
        window.Close();
    }

    [AvaloniaFact]
    public async Task A_new_eight_character_code_shows_at_open_is_replaced_on_request_and_copied_to_the_clipboard()
    {
        var (window, vm) = await ShowWindow(await SignedIn(Player));
        var first = vm.NewJoinCode;
        // The code is exactly eight upper-case letters or digits.
        Assert.Matches("^[A-Z0-9]{8}$", first);
        Assert.Contains(window.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == first);

        var generate = ButtonFor(window, vm.RefreshCodeCommand);
        Click(window, generate);
        Dispatcher.UIThread.RunJobs();
        Assert.Matches("^[A-Z0-9]{8}$", vm.NewJoinCode);
        // Generating again must yield a different code, and the window must show the new one.
        Assert.NotEqual(first, vm.NewJoinCode);
        Assert.Contains(window.GetVisualDescendants().OfType<TextBlock>(), t => t.Text == vm.NewJoinCode);

        var panel = (Panel)generate.Parent!;
        // The copy button is the sibling placed right after the generate button in the same panel.
        Click(window, panel.Children[panel.Children.IndexOf(generate) + 1]);
        Dispatcher.UIThread.RunJobs();
        Assert.Equal(vm.NewJoinCode, await window.Clipboard!.TryGetTextAsync());
        window.Close();
    }

    [AvaloniaTheory]
    [InlineData(Tester, 1, ServerEnvironment.Staging)]
    [InlineData(Player, 0, ServerEnvironment.Production)]
    public async Task Creating_a_private_room_sends_the_settings_installs_and_starts_the_game_on_the_chosen_map(
        string account, int environmentIndex, ServerEnvironment environment)
    {
        using var settings = new SettingsScope();
        var game = Repository.NewGameFolder();
        settings.Override(Game.BlackMythWukongPvp, game);
        var run = await SignedIn(account);
        var notifications = Notifications(run);
        var (window, vm) = await ShowWindow(run);

        // As the player sets them: map, monster NG+ level, rounds, region and (testers) environment.
        var boxes = window.GetVisualDescendants().OfType<ComboBox>().ToList();
        // Map index 4 comes back as LevelId 4, NG+ index 3 as EnemiesNgPlusLevel 3, rounds index 1
        // as TournamentRounds 5, and region index 1 as vm.Regions[1].
        boxes[0].SelectedIndex = 4;
        boxes[1].SelectedIndex = 3;
        boxes[2].SelectedIndex = 1;
        boxes[3].SelectedIndex = 1;
        // Environment index 1 is Staging and index 0 is Production; the player account never sees
        // that box.
        Assert.Equal(account == Tester, boxes[4].IsVisible);
        if (boxes[4].IsVisible)
            boxes[4].SelectedIndex = environmentIndex;
        // Toggling every box gives GourdAllowed and ConsumablesAllowed True and the other two
        // False, as the room's annotations show below.
        foreach (var box in window.GetVisualDescendants().OfType<CheckBox>())
            box.IsChecked = !box.IsChecked;
        var region = vm.Regions[1].Region;
        // The code is read before the click because the room is created under the code shown at
        // that moment.
        var code = vm.NewJoinCode;

        Click(window, ButtonFor(window, vm.CreatePrivateRoomCommand));
        var started = await Repository.StartedWith(game);
        // Waits for the command to finish before the joining notification is checked.
        await LauncherRun.WaitUntil(() => !vm.CreatePrivateRoomCommand.IsRunning);

        // The backend stand-in hands the room's settings back to whoever joins by its code.
        Assert.True((await run.Services.GetRequiredService<IMatchmakingApi>().JoinServerAsync(new JoinPrivateServerRequest(code)))
            .TryOk(out var room));
        Assert.Equal(new Dictionary<string, string>
        {
            ["JoinCode"] = code, ["Region"] = RegionValueConverter.ToJsonValue(region), ["LevelId"] = "4",
            ["TournamentRounds"] = "5", ["EnemiesNgPlusLevel"] = "3", ["GourdAllowed"] = "True",
            ["ConsumablesAllowed"] = "True", ["ImmobilizeAllowed"] = "False", ["PhantomRushAllowed"] = "False",
            ["Environment"] = ServerEnvironmentValueConverter.ToJsonValue(environment)
        }, room.Annotations);

        // The PvP mod has to be installed in the Mods folder of the loader version the room asks
        // for.
        var mods = Path.Combine(StorageHelper.GetWukongMpInstallationPath(room.LoaderVersion), "CSharpLoader", "Mods");
        Assert.True(Directory.Exists(Path.Combine(mods, "WukongMp.PvP")));
        // The loader also leaves this file in the game's Win64 folder.
        Assert.True(File.Exists(Path.Combine(game, "b1", "Binaries", "Win64", "CSharpLoader.standin.txt")));
        // The game must start in PvP mode on the room's address and port, with the chosen map, the
        // mods folder and the user's GUID.
        Assert.Equal(("PvP", room.Ip, room.Port.ToString(), "4", mods, run.Auth.UserGuid.ToString()),
            (started["GAME_MODE"], started["SERVER_IP"], started["SERVER_PORT"], started["LEVEL_ID"], started["MOD_FOLDER"], started["PLAYER_ID"]));
        Assert.Contains((NotificationType.Information, Resources.JoiningRoom + ": " + code), notifications);
        window.Close();
        Directory.Delete(game, true);
    }

    [AvaloniaFact]
    public async Task Joining_refuses_an_empty_code_or_no_region_before_any_call_shows_an_unknown_code_s_error_and_starts_a_known_room()
    {
        using var settings = new SettingsScope();
        var game = Repository.NewGameFolder();
        settings.Override(Game.BlackMythWukongPvp, game);
        var run = await SignedIn(Player);
        var notifications = Notifications(run);
        var (window, vm) = await ShowWindow(run);
        // The code box is the one TextBox whose watermark is the enter-code prompt.
        var codeBox = window.GetVisualDescendants().OfType<TextBox>().Single(t => t.Watermark == Resources.EnterRoomCode);
        var join = ButtonFor(window, vm.JoinPrivateRoomCommand);

        async Task<(NotificationType, string)[]> Try(string code)
        {
            // Each try clears the list first, so every result holds only the notifications of that
            // one try.
            notifications.Clear();
            codeBox.Text = code;
            Click(window, join);
            await LauncherRun.WaitUntil(() => !vm.JoinPrivateRoomCommand.IsRunning);
            Dispatcher.UIThread.RunJobs();
            return notifications.ToArray();
        }

        // A code of spaces counts as empty: only a warning appears and no call is made.
        Assert.Equal([(NotificationType.Warning, Resources.RoomCodeCannotBeEmpty)], await Try("  "));
        vm.SelectedRegion = null;
        // With no region selected, the warning comes before the code is ever checked with the
        // backend.
        Assert.Equal([(NotificationType.Warning, Resources.SelectRegionFirst)], await Try("NOSUCHRM"));
        vm.SelectedRegion = vm.Regions[0];
        // An unknown code shows an error, and the game is never started.
        Assert.Contains((NotificationType.Error, Resources.PrivateRoomNotFound), await Try("NOSUCHRM"));
        Assert.False(File.Exists(Repository.StartedWithFile(game)));

        // "J" plus seven hex digits of a GUID, upper-cased, gives an eight-character code that is
        // unlikely to be taken.
        var code = $"J{Guid.NewGuid():N}"[..8].ToUpperInvariant();
        // The room is allocated with level 6, which the started game must receive as LEVEL_ID 6.
        Assert.True((await run.Services.GetRequiredService<IMatchmakingApi>().AllocatePvpServerAsync(
            new AllocatePrivateServerRequest(Region.EuWest, code, 6, 3, 0, false, false, true, true))).TryOk(out var room));
        Assert.Contains((NotificationType.Information, Resources.JoiningRoom + ": " + code), await Try(code));
        var started = await Repository.StartedWith(game);
        Assert.Equal(("PvP", room.Port.ToString(), "6"), (started["GAME_MODE"], started["SERVER_PORT"], started["LEVEL_ID"]));
        window.Close();
        Directory.Delete(game, true);
    }

    [AvaloniaFact]
    public async Task Set_installation_folder_refuses_a_folder_without_the_game_and_saves_one_with_it()
    {
        using var settings = new SettingsScope();
        var run = await SignedIn(Player);
        var notifications = Notifications(run);
        var (window, vm) = await ShowWindow(run);

        async Task<bool> Choose(string folder)
        {
            // The command is started without awaiting it, because it only finishes once the dialog
            // is answered.
            var choosing = vm.ShowFolderSelectionDialogCommand.ExecuteAsync(null);
            GamePathDialog? dialog = null;
            // Polls the visual tree until the folder dialog appears inside the window.
            await LauncherRun.WaitUntil(() => (dialog = window.GetVisualDescendants().OfType<GamePathDialog>().SingleOrDefault()) != null);
            // The dialog reads the current folder in the background as it opens; a user picks a moment later.
            await Task.Delay(TimeSpan.FromSeconds(1));
            dialog!.ViewModel.SelectedFolder = folder;
            dialog.ViewModel.Refresh();
            // Calls the confirm handler directly rather than clicking the button.
            dialog.PositiveButtonClicked(null, new RoutedEventArgs());
            // The command's running task carries the dialog's bool outcome.
            return await (Task<bool>)choosing;
        }

        var empty = LauncherCoreSupport.NewTempFolder();
        // A folder without the game is refused with a warning, and nothing is saved.
        Assert.False(await Choose(empty));
        Dispatcher.UIThread.RunJobs();
        Assert.Contains((NotificationType.Warning, Resources.InvalidFolderSelectedExpectedB1), notifications);
        // A new SettingsManager reads the file from disk, so the check sees what was actually
        // written.
        Assert.False(new BraviLor.Launcher.Core.Settings.SettingsManager().ReadSettingsFromDisk()
            .GameInstallationFolderOverrides.ContainsKey(Game.BlackMythWukongPvp));

        var game = Repository.NewGameFolder();
        Assert.True(await Choose(game));
        Assert.Equal(game, new BraviLor.Launcher.Core.Settings.SettingsManager().ReadSettingsFromDisk()
            .GameInstallationFolderOverrides[Game.BlackMythWukongPvp]);
        window.Close();
        Directory.Delete(empty);
        Directory.Delete(game, true);
    }

    [AvaloniaFact]
    public async Task Menu_links_open_in_the_browser()
    {
        // Browser gives a function that lists the links opened so far.
        var browser = Repository.Browser();
        var run = await SignedIn(Player);
        var (window, vm) = await ShowWindow(run);
        var configuration = run.Services.GetRequiredService<AppConfiguration>();
        var menuButton = window.GetVisualDescendants().OfType<Button>().Single(b => b.Flyout != null);
        var menu = (MenuFlyout)menuButton.Flyout!;
        Click(window, ButtonFor(window, vm.AlphaTestingDiscordCommand));
        // The menu is shown again before each item is clicked; items 0 and 1 are the portal and
        // feedback links.
        foreach (var index in new[] { 0, 1 })
        {
            menu.ShowAt(menuButton);
            Dispatcher.UIThread.RunJobs();
            Click(window, menu.Items.OfType<MenuItem>().ElementAt(index));
        }

        string[] links = [configuration.AlphaTestingLink, configuration.PlayerPortalLink, configuration.FeedbackLink];
        // The links are compared after sorting, so the order in which they open does not matter.
        await LauncherRun.WaitUntil(() => browser().Order().SequenceEqual(links.Order()));
        window.Close();
    }
}
