/*
 * Drives the launcher's main jobs in headless Avalonia: starting up, logging in, registering,
 * choosing a game, logging out, uploading logs and the network report. Each test builds a fresh
 * LauncherRun against the test backend's URL. It shows windows through App.AssignMainWindow and
 * then either runs view-model commands or raises clicks and pointer input. It waits with
 * WaitForMainWindow or WaitUntil, which pump the dispatcher until the last-opened window or a
 * condition matches. The remembered session and the settings file are shared on disk, so tests log
 * out first and put back any settings they change. One test instead starts a second launcher
 * process while holding the single-instance mutex.
 */
using System.Diagnostics;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Settings;
using BraviLor.Launcher.ViewModels;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views;
using BraviLor.Launcher.Views.Wukong;
using BraviLor.Tests.Support;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher;

/// <summary>
/// The launcher's jobs through its windows and view models against the backend stand-in. In the
/// backend's collection, so no two tests share the token file at once.
/// </summary>
[Collection(BackendCollection.Name)]
public sealed class LauncherJobsTests(BackendFixture backend)
{
    /// <summary>
    /// The account the test backend accepts; the login and logout tests sign in with it.
    /// </summary>
    private const string Email = "player@bravilor.test";
    private const string Password = "player-password";

    /// <summary>
    /// Logging out first stops a session remembered by an earlier test from making Start skip the
    /// login window.
    /// </summary>
    private async Task<LauncherRun> SignedOutRun()
    {
        var run = new LauncherRun(backend.BaseUrl);
        await run.Auth.LogoutAsync();
        return run;
    }

    /// <summary>
    /// AssignMainWindow opens the window, and LauncherRun.MainWindow then reports it as the last
    /// one opened.
    /// </summary>
    private static LogInWindowViewModel ShowLogInWindow(LauncherRun run)
    {
        var vm = run.Services.GetRequiredService<LogInWindowViewModel>();
        BraviLor.Launcher.App.AssignMainWindow(new LogInWindow { DataContext = vm });
        return vm;
    }

    /// <summary>
    /// Raises Click directly on the button, with no pointer input, so hit testing and layout play
    /// no part.
    /// </summary>
    private static void Click(Button button) => button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));

    [AvaloniaFact]
    public async Task Start_shows_the_splash_then_the_login_window()
    {
        var run = await SignedOutRun();
        // Start shows the splash window at once; the login window only appears after startup work,
        // so the test has to wait for it.
        run.Start();
        Assert.IsType<SplashScreenWindow>(LauncherRun.MainWindow);
        await LauncherRun.WaitForMainWindow<LogInWindow>();
    }

    [AvaloniaTheory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task Login_shows_the_backends_refusal_and_remember_me_decides_whether_the_next_start_skips_it(bool rememberMe)
    {
        // The error text is found before anything fails, so the same TextBlock can be checked
        // later for visibility and content.
        var vm = ShowLogInWindow(await SignedOutRun());
        var errorText = LauncherRun.MainWindow!.GetVisualDescendants().OfType<TextBlock>()
            .Single(t => t.Foreground?.ToString() == "#ffd7223f");

        vm.Email = Email;
        vm.Password = "wrong";
        // A wrong password keeps the login window open and shows the refusal text.
        await vm.LogInCommand.ExecuteAsync(null);
        Assert.True(errorText.IsVisible);
        Assert.Equal("Wrong e-mail address or password.", errorText.Text);
        Assert.IsType<LogInWindow>(LauncherRun.MainWindow);

        vm.Password = Password;
        vm.RememberMe = rememberMe;
        await vm.LogInCommand.ExecuteAsync(null);
        Assert.IsType<SelectGameWindow>(LauncherRun.MainWindow);

        // A fresh run reads whatever session the login stored; only with remember-me does Start go
        // straight to game selection.
        var next = new LauncherRun(backend.BaseUrl);
        next.Start();
        if (rememberMe)
        {
            await LauncherRun.WaitForMainWindow<SelectGameWindow>();
            Assert.True(next.Auth.IsLoggedIn);
        }
        else
            await LauncherRun.WaitForMainWindow<LogInWindow>();
    }

    [AvaloniaFact]
    public async Task Register_creates_the_account_signs_in_and_shows_the_refusal_of_a_taken_email()
    {
        // A new address on each run means the first registration never collides with an account
        // created earlier.
        var email = $"new-{Guid.NewGuid():N}@bravilor.test";
        var vm = ShowLogInWindow(await SignedOutRun());
        vm.Email = email;
        vm.Password = "a-new-password";
        await vm.RegisterCommand.ExecuteAsync(null);
        Assert.IsType<SelectGameWindow>(LauncherRun.MainWindow);

        var again = ShowLogInWindow(await SignedOutRun());
        again.Email = email;
        again.Password = "a-new-password";
        // Registering the same address again must fail and leave the login window open.
        await again.RegisterCommand.ExecuteAsync(null);
        Assert.True(again.HasError);
        Assert.IsType<LogInWindow>(LauncherRun.MainWindow);

        // LoginAsync gives null on success, so this confirms the account exists with the password
        // it was registered with.
        Assert.Null(await new LauncherRun(backend.BaseUrl).Auth.LoginAsync(email, "a-new-password", rememberMe: false));
    }

    [AvaloniaFact]
    public async Task Game_selection_opens_the_coop_and_pvp_windows_with_their_lists_goes_back_and_closes()
    {
        var run = await SignedOutRun();
        // A null result means the login succeeded; the room has to be created while signed in.
        Assert.Null(await run.Auth.LoginAsync(Email, Password, rememberMe: false));
        var roomName = $"room {Guid.NewGuid():N}";
        // A uniquely named room, so the co-op list can be searched for exactly this one.
        await run.Services.GetRequiredService<IServerApi>().CreateServerAsync(new CreateServerRequest(roomName, Region.EuWest));

        SelectGameWindow ShowSelection()
        {
            var window = new SelectGameWindow { DataContext = run.Services.GetRequiredService<SelectGameViewModel>() };
            BraviLor.Launcher.App.AssignMainWindow(window);
            return window;
        }
        // The game tiles are the only buttons that are 200 wide; index 0 opens co-op and index 1
        // opens PvP.
        Button Tile(Window window, int index) => window.GetVisualDescendants().OfType<Button>().Where(b => b.Width == 200).ElementAt(index);

        Click(Tile(ShowSelection(), 0));
        var coop = await LauncherRun.WaitForMainWindow<WukongCoopWindow>();
        // The room list fills asynchronously, so the test polls until the room created above shows
        // up.
        await LauncherRun.WaitUntil(() => ((WukongCoopViewModel)coop.DataContext!).Rooms.Any(r => r.Name == roomName));

        Click(Tile(ShowSelection(), 1));
        var pvp = await LauncherRun.WaitForMainWindow<WukongPvpWindow>();
        await LauncherRun.WaitUntil(() => ((WukongPvpViewModel)pvp.DataContext!).Regions.Count > 0);

        var selection = ShowSelection();
        // The first button in the tree leads back to the login window, and the window it was on is
        // hidden.
        Click(selection.GetVisualDescendants().OfType<Button>().First());
        var login = await LauncherRun.WaitForMainWindow<LogInWindow>();
        Assert.False(selection.IsVisible);

        // Each window's CloseButton hides that window.
        Click(login.FindControl<Button>("CloseButton")!);
        Assert.False(login.IsVisible);
        var closing = ShowSelection();
        Click(closing.FindControl<Button>("CloseButton")!);
        Assert.False(closing.IsVisible);
    }

    [AvaloniaFact]
    public async Task Logout_from_the_game_menu_returns_to_the_login_window_and_forgets_the_session()
    {
        var run = await SignedOutRun();
        // Remember-me is on, so the following check shows that logging out also drops the stored
        // session.
        Assert.Null(await run.Auth.LoginAsync(Email, Password, rememberMe: true));
        var window = new WukongCoopWindow { DataContext = run.Services.GetRequiredService<WukongCoopViewModel>() };
        BraviLor.Launcher.App.AssignMainWindow(window);

        // The menu button is the only button that carries a flyout.
        var menuButton = window.GetVisualDescendants().OfType<Button>().Single(b => b.Flyout != null);
        var menu = (MenuFlyout)menuButton.Flyout!;
        menu.ShowAt(menuButton);
        // Running the queued jobs opens and lays out the flyout, so the menu item has bounds
        // before its centre is measured.
        Dispatcher.UIThread.RunJobs();
        // Logout is the last item in the menu.
        var logout = menu.Items.OfType<MenuItem>().Last();
        // The item's centre is converted to window coordinates, because pointer input is delivered
        // to the window.
        var point = logout.TranslatePoint(new Point(logout.Bounds.Width / 2, logout.Bounds.Height / 2), window)!.Value;
        // The press already closes this window; the release goes to the next one.
        window.MouseDown(point, MouseButton.Left);

        await LauncherRun.WaitForMainWindow<LogInWindow>();
        await LauncherRun.WaitUntil(() => !run.Auth.IsLoggedIn);
        // A fresh start after logout must show the login window, which proves the session was not
        // kept.
        new LauncherRun(backend.BaseUrl).Start();
        await LauncherRun.WaitForMainWindow<LogInWindow>();
    }

    [Fact]
    public void A_second_start_shows_the_warning_and_exits_while_the_first_keeps_running()
    {
        // This process holds the named mutex, so the launcher started next finds another instance
        // already running.
        using var first = new Mutex(true, "BraviLor.Launcher.Mutex", out var isFirst);
        Assert.True(isFirst);

        // Standard error is read to its end before WaitForExit, so a full pipe cannot block the
        // child process.
        using var second = Process.Start(new ProcessStartInfo("dotnet", [Repository.LauncherAssembly()]) { RedirectStandardError = true })!;
        var error = second.StandardError.ReadToEnd();
        second.WaitForExit();

        // The second instance exits with code 0 after printing the warning.
        Assert.Equal(0, second.ExitCode);
        Assert.Contains("Warning: Another instance of the program is already running.", error);
        // WaitOne(0) succeeds at once because this thread still owns the mutex after the second
        // process has exited.
        Assert.True(first.WaitOne(0));
    }

    [AvaloniaFact]
    public async Task Start_uploads_the_month_s_logs_of_both_folders_and_removes_older_ones_unsent()
    {
        var run = await SignedOutRun();
        // The log uploads are stored under the signed-in user's GUID, and remember-me lets the
        // later Start run signed in.
        Assert.Null(await run.Auth.LoginAsync(Email, Password, rememberMe: true));
        var game = Directory.CreateTempSubdirectory("bravilor-game-").FullName;
        var settingsManager = run.Services.GetRequiredService<ISettingsManager>();
        var settings = settingsManager.ReadSettingsFromDisk();
        // The co-op game folder is pointed at a temporary directory, so the launcher looks for
        // game logs there.
        settings.GameInstallationFolderOverrides[Game.BlackMythWukongCoop] = game;
        settingsManager.WriteSettingsToDisk(settings);
        string Log(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, name), """{"log":true}""");
            return Path.Combine(folder, name);
        }
        // A unique name keeps this mod log apart from logs left behind by other runs.
        var modLog = Log(Path.Combine(StorageHelper.GetWukongMpInstallationPath(), "wukong-mp-logs"), $"log_{Guid.NewGuid():N}.json");
        var gameLog = Log(Path.Combine(game, "b1", "Binaries", "Win64", "wukong-mp-logs"), "log_game.json");
        // This log is backdated two months so that it falls outside the current month.
        var oldLog = Log(Path.Combine(game, "wukong-mp-logs"), "log_old.json");
        File.SetLastWriteTime(oldLog, DateTime.Now.AddMonths(-2));
        // Connects to the backend's blob endpoint and uses the container named logs.
        var logs = new BlobServiceClient($"DefaultEndpointsProtocol=http;AccountName=devstoreaccount1;AccountKey=Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==;BlobEndpoint={backend.BlobEndpoint};")
            .GetBlobContainerClient("logs");
        async Task<int> Uploaded()
        {
            if (!await logs.ExistsAsync()) return 0;
            var count = 0;
            // Counts only the blobs under this user's GUID prefix; a container that does not exist
            // yet counts as zero.
            await foreach (var _ in logs.GetBlobsAsync(BlobTraits.None, BlobStates.None, run.Auth.UserGuid + "/", default)) count++;
            return count;
        }
        // The count before the start is recorded, because earlier runs may already have uploaded
        // logs.
        var before = await Uploaded();

        new LauncherRun(backend.BaseUrl).Start();

        await LauncherRun.WaitForMainWindow<SelectGameWindow>();
        // All three files are deleted, the old one included.
        await LauncherRun.WaitUntil(() => !File.Exists(modLog) && !File.Exists(gameLog) && !File.Exists(oldLog));
        // Only two blobs are added: the month's two logs. The backdated log is removed without
        // being sent.
        Assert.Equal(before + 2, await Uploaded());
        // Removes the override again so later tests see the settings as they were.
        settings.GameInstallationFolderOverrides.Remove(Game.BlackMythWukongCoop);
        settingsManager.WriteSettingsToDisk(settings);
    }

    [AvaloniaFact]
    public async Task Start_runs_the_network_report_and_still_opens_the_login_window()
    {
        var run = await SignedOutRun();
        var output = new StringWriter();
        var console = Console.Out;
        // Console output is captured so the network report the launcher writes at startup can be
        // searched.
        Console.SetOut(output);
        try
        {
            run.Start();
            await LauncherRun.WaitForMainWindow<LogInWindow>();
            // The login window appearing does not mean the report has finished, so the test keeps
            // polling the captured text.
            await LauncherRun.WaitUntil(() => output.ToString().Contains("Network conditions: VPN detected"));
        }
        finally
        {
            // The original console writer is restored even when a wait fails.
            Console.SetOut(console);
        }
    }
}
