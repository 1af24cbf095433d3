using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Threading;
using Avalonia.VisualTree;
using AvaloniaDialogs.Views;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.UI;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views.Wukong;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher.Coop;

/// <summary>
/// One player at the co-op window: an account signed in on a launcher run of its own, the window
/// with its view model as the program resolves it, and the clicks, typing and toasts a user sees
/// there.
/// </summary>
internal sealed class CoopPage
{
    public const string Owner = "tester@bravilor.test";
    public const string Member = "player@bravilor.test";

    private CoopPage(LauncherRun run)
    {
        Run = run;
        run.Services.GetRequiredService<INotificationDisplay>().OnNotificationRequested += (type, text) => _toasts.Add((type, text));
        Window = new WukongCoopWindow { DataContext = run.Services.GetRequiredService<WukongCoopViewModel>() };
    }

    private readonly List<(NotificationType Type, string Text)> _toasts = [];
    private int _seenToasts;

    public LauncherRun Run { get; }

    public WukongCoopWindow Window { get; }

    public WukongCoopViewModel ViewModel => (WukongCoopViewModel)Window.DataContext!;

    public RoomViewModel Room => ViewModel.SelectedRoom!;

    public RoomDetailsView Details => Window.GetVisualDescendants().OfType<RoomDetailsView>().Single();

    public IServerApi Servers => Run.Services.GetRequiredService<IServerApi>();

    /// <summary>
    /// Signs in with one of the backend stand-in's accounts, or a new account when no e-mail is
    /// given; <see cref="Show"/> opens the window.
    /// </summary>
    public static async Task<CoopPage> SignIn(string backendUrl, string? email = null)
    {
        var run = new LauncherRun(backendUrl);
        Assert.Null(email == null
            ? await run.Auth.RegisterAsync($"coop-{Guid.NewGuid():N}@bravilor.test", "coop-password", rememberMe: false)
            : await run.Auth.LoginAsync(email, email.Split('@')[0] + "-password", rememberMe: false));
        return new CoopPage(run);
    }

    /// <summary>Signs in and opens the window as game selection does, as the main window.</summary>
    public static async Task<CoopPage> Open(string backendUrl, string email)
    {
        var page = await SignIn(backendUrl, email);
        BraviLor.Launcher.App.AssignMainWindow(page.Window);
        return page;
    }

    /// <summary>Opens the co-op window, which loads the rooms.</summary>
    public void Show()
    {
        Window.Show();
        Focus();
    }

    /// <summary>
    /// Brings this player's window (and its launcher's services) to the front. Headless windows all
    /// stay active, so dialogs open in the window shown last: a player closes the window when done.
    /// </summary>
    public void Focus()
    {
        _ = new BraviLor.Launcher.App(Run.Services);
        Window.Activate();
        Dispatcher.UIThread.RunJobs();
    }

    public Task WaitUntil(Func<bool> condition) => LauncherRun.WaitUntil(condition);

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
        await WaitUntil(() => ViewModel.Rooms.Any(r => r.ServerId == serverId));
        ViewModel.SelectedRoom = ViewModel.Rooms.Single(r => r.ServerId == serverId);
        await WaitUntil(() => Window.GetVisualDescendants().OfType<RoomDetailsView>().Any(v => v.IsEffectivelyVisible));
        return ViewModel.SelectedRoom;
    }

    /// <summary>Waits until the command has finished and what it posted to the UI thread has run.</summary>
    public async Task Finished(IAsyncRelayCommand command)
    {
        await WaitUntil(() => !command.IsRunning);
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>Clicks the middle of a control with the mouse, as far as the window lets it through.</summary>
    public void Click(Control control)
    {
        Dispatcher.UIThread.RunJobs();
        var point = control.TranslatePoint(new Point(control.Bounds.Width / 2, control.Bounds.Height / 2), Window)!.Value;
        Window.MouseDown(point, MouseButton.Left);
        Window.MouseUp(point, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>Clicks the shown button bound to the given command, within a part of the window.</summary>
    public void Click(System.Windows.Input.ICommand command, Visual? within = null) =>
        Click(Button(command, within));

    public Button Button(System.Windows.Input.ICommand command, Visual? within = null) =>
        (within ?? Window).GetVisualDescendants().OfType<Button>().Single(b => b.Command == command && b.IsEffectivelyVisible);

    /// <summary>Clicks into a text box and types the text.</summary>
    public void Type(TextBox box, string text)
    {
        Click(box);
        box.SelectAll();
        Window.KeyTextInput(text);
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>Clicks the room with that name in the list of rooms.</summary>
    public void SelectRoom(string name)
    {
        Dispatcher.UIThread.RunJobs();
        Click(Window.GetVisualDescendants().OfType<ListBoxItem>().Single(i => (i.DataContext as RoomViewModel)?.Name == name));
    }

    /// <summary>
    /// Opens the window's menu and clicks its entry at this index (0 portal, 1 feedback, 2 game
    /// folder, 3 language, 4 logout).
    /// </summary>
    public void ClickMenu(int index)
    {
        var menuButton = Window.GetVisualDescendants().OfType<Button>().Single(b => b.Flyout != null);
        var menu = (MenuFlyout)menuButton.Flyout!;
        menu.ShowAt(menuButton);
        Dispatcher.UIThread.RunJobs();
        var item = menu.Items.OfType<MenuItem>().ElementAt(index);
        Assert.True(item.IsEffectivelyEnabled);
        item.RaiseEvent(new RoutedEventArgs(MenuItem.ClickEvent));
        menu.Hide();
    }

    /// <summary>The dialog of that type once it shows in the window.</summary>
    public async Task<T> Dialog<T>() where T : Control
    {
        T? dialog = null;
        // Laid out once, so its content stands in the visual tree.
        await WaitUntil(() => (dialog = Window.GetVisualDescendants().OfType<T>().FirstOrDefault(d => d.IsEffectivelyVisible && d.IsArrangeValid)) != null);
        return dialog!;
    }

    public bool Shows<T>() where T : Control => Window.GetVisualDescendants().OfType<T>().Any();

    /// <summary>Clicks a two-fold dialog's positive (or negative) button.</summary>
    public void Answer(TwofoldDialog dialog, bool positive = true) =>
        Click(dialog.GetVisualDescendants().OfType<Button>().Single(b => b.Name == (positive ? "PositiveButton" : "NegativeButton")));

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
        button.RaiseEvent(new RoutedEventArgs(Avalonia.Controls.Button.ClickEvent));
    }

    /// <summary>Waits for a new toast with that text (and type, when given).</summary>
    public async Task Toast(string text, NotificationType? type = null)
    {
        await WaitUntil(() => NewToasts().Any(t => t.Text == text && (type == null || t.Type == type)));
        _seenToasts = _toasts.Count;
    }

    /// <summary>The toasts shown since the last one a <see cref="Toast"/> waited for.</summary>
    public List<(NotificationType Type, string Text)> NewToasts() => _toasts.Skip(_seenToasts).ToList();
}
