using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Interactivity;
using Avalonia.VisualTree;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.UI;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views.Wukong;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher.Coop;

/// <summary>
/// The co-op window of a launcher run signed in with one of the backend stand-in's accounts, as game
/// selection opens it, with the toasts its notification display raised.
/// </summary>
internal sealed class CoopPage
{
    public const string Owner = "tester@bravilor.test";
    public const string Member = "player@bravilor.test";

    private CoopPage(LauncherRun run)
    {
        Run = run;
        run.Services.GetRequiredService<INotificationDisplay>().OnNotificationRequested += (type, text) => Toasts.Add((type, text));
        ViewModel = run.Services.GetRequiredService<WukongCoopViewModel>();
        Window = new WukongCoopWindow { DataContext = ViewModel };
        BraviLor.Launcher.App.AssignMainWindow(Window);
    }

    public LauncherRun Run { get; }
    public WukongCoopViewModel ViewModel { get; }
    public WukongCoopWindow Window { get; }
    public List<(NotificationType Type, string Text)> Toasts { get; } = [];
    public IServerApi Servers => Run.Services.GetRequiredService<IServerApi>();

    public static async Task<CoopPage> Open(string backendUrl, string email)
    {
        var run = new LauncherRun(backendUrl);
        Assert.Null(await run.Auth.LoginAsync(email, email.Split('@')[0] + "-password", rememberMe: false));
        return new CoopPage(run);
    }

    /// <summary>Creates a room on the backend as this page's user and returns its id.</summary>
    public async Task<int> CreateRoom(Region region)
    {
        var response = await Servers.CreateServerAsync(new CreateServerRequest($"room {Guid.NewGuid():N}", region));
        Assert.True(response.TryOk(out var created));
        return created.ServerId;
    }

    /// <summary>Selects the room in the list once it is there, which shows its details.</summary>
    public async Task<RoomViewModel> Select(int serverId)
    {
        await ViewModel.RefreshRoomsAsync();
        await LauncherRun.WaitUntil(() => ViewModel.Rooms.Any(r => r.ServerId == serverId));
        ViewModel.SelectedRoom = ViewModel.Rooms.Single(r => r.ServerId == serverId);
        await LauncherRun.WaitUntil(() => Window.GetVisualDescendants().OfType<RoomDetailsView>().Any(v => v.IsEffectivelyVisible));
        return ViewModel.SelectedRoom;
    }

    /// <summary>The dialog of this type once the window shows it.</summary>
    public async Task<T> Dialog<T>() where T : Control
    {
        await LauncherRun.WaitUntil(() => Window.GetVisualDescendants().OfType<T>().Any());
        return Window.GetVisualDescendants().OfType<T>().First();
    }

    public bool Shows<T>() where T : Control => Window.GetVisualDescendants().OfType<T>().Any();

    public Task Toast(NotificationType type, string text) => LauncherRun.WaitUntil(() => Toasts.Contains((type, text)));

    /// <summary>
    /// Opens the window's menu and clicks its entry at this index (0 portal, 1 feedback, 2 game
    /// folder, 3 language, 4 logout).
    /// </summary>
    public void ClickMenu(int index)
    {
        var menuButton = Window.GetVisualDescendants().OfType<Button>().Single(b => b.Flyout != null);
        var menu = (MenuFlyout)menuButton.Flyout!;
        menu.ShowAt(menuButton);
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        var item = menu.Items.OfType<MenuItem>().ElementAt(index);
        Assert.True(item.IsEffectivelyEnabled);
        item.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        menu.Hide();
    }

    /// <summary>Whether the dialog shows this path (long paths wrap at zero-width spaces).</summary>
    public static bool ShowsPath(Control dialog, string path)
    {
        dialog.UpdateLayout();
        return dialog.GetVisualDescendants().OfType<TextBlock>().Any(t => t.IsEffectivelyVisible && t.Text?.Replace("\u200B", "") == path);
    }

    /// <summary>A click on an enabled button, named in the dialog's markup or the only one there.</summary>
    public static void Press(Control dialog, string? name = null)
    {
        var button = name == null ? dialog.GetVisualDescendants().OfType<Button>().Single() : dialog.FindControl<Button>(name)!;
        Assert.True(button.IsEffectivelyEnabled);
        button.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
    }

    /// <summary>A game folder holding the game stand-in (stubs/Game) at b1/Binaries/Win64.</summary>
    public static string NewGameFolder()
    {
        var game = Directory.CreateTempSubdirectory("bravilor-game-").FullName;
        var binaries = Directory.CreateDirectory(Path.Combine(game, "b1", "Binaries", "Win64")).FullName;
        var executable = Path.Combine(binaries, "b1-Win64-Shipping.exe");
        File.Copy(Path.Combine(RepositoryRoot(), "stubs", "Game", "b1-Win64-Shipping.exe"), executable);
        if (!OperatingSystem.IsWindows())
            File.SetUnixFileMode(executable, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        return game;
    }

    /// <summary>
    /// Puts the browser stand-in (stubs/xdg-open) first on PATH, recording into a fresh file, and
    /// returns a reader of the links it was handed.
    /// </summary>
    public static Func<string[]> Browser()
    {
        var folder = Path.Combine(RepositoryRoot(), "stubs", "xdg-open");
        var path = Environment.GetEnvironmentVariable("PATH") ?? "";
        if (!path.StartsWith(folder + Path.PathSeparator))
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
        var log = Path.Combine(Path.GetTempPath(), $"xdg-open-{Guid.NewGuid():N}.log");
        Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
        return () => File.Exists(log) ? File.ReadAllLines(log) : [];
    }

    public static string RepositoryRoot()
    {
        var folder = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(folder.FullName, "BraviLor.sln")))
            folder = folder.Parent!;
        return folder.FullName;
    }
}
