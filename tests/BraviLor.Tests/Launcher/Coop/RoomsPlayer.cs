using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using AvaloniaDialogs.Views;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views.Wukong;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher.Coop;

/// <summary>
/// One player at the co-op window: an account signed in on a launcher run of its own, the window
/// shown with its view model as the program resolves it, and the clicks, typing and toasts a user
/// sees there.
/// </summary>
internal sealed class RoomsPlayer
{
    private RoomsPlayer(LauncherRun run, WukongCoopWindow window)
    {
        Run = run;
        Window = window;
    }

    private readonly HashSet<NotificationCard> _seenToasts = [];

    public LauncherRun Run { get; }

    public WukongCoopWindow Window { get; }

    public WukongCoopViewModel Coop => (WukongCoopViewModel)Window.DataContext!;

    public RoomViewModel Room => Coop.SelectedRoom!;

    public RoomDetailsView Details => Window.GetVisualDescendants().OfType<RoomDetailsView>().Single();

    /// <summary>Signs in, a new account when no e-mail is given; <see cref="Show"/> opens the window.</summary>
    public static async Task<RoomsPlayer> SignIn(string backendUrl, string? email = null, string? password = null)
    {
        var run = new LauncherRun(backendUrl);
        Assert.Null(email == null
            ? await run.Auth.RegisterAsync($"coop-{Guid.NewGuid():N}@bravilor.test", "coop-password", rememberMe: false)
            : await run.Auth.LoginAsync(email, password!, rememberMe: false));
        return new RoomsPlayer(run, new WukongCoopWindow { DataContext = run.Services.GetRequiredService<WukongCoopViewModel>() });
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

    /// <summary>The dialog of that type once it shows in the window's dialog host.</summary>
    public async Task<T> Dialog<T>() where T : BaseDialog
    {
        T? dialog = null;
        await WaitUntil(() => (dialog = Window.GetVisualDescendants().OfType<T>().FirstOrDefault(d => d.IsEffectivelyVisible)) != null);
        return dialog!;
    }

    /// <summary>Clicks a two-fold dialog's positive (or negative) button.</summary>
    public void Answer(TwofoldDialog dialog, bool positive = true) =>
        Click(dialog.GetVisualDescendants().OfType<Button>().Single(b => b.Name == (positive ? "PositiveButton" : "NegativeButton")));

    /// <summary>Waits for a new toast with that text in the window.</summary>
    public async Task Toast(string text)
    {
        await WaitUntil(() => Cards().Any(c => !_seenToasts.Contains(c) && (c.Content as INotification)?.Message == text));
        _seenToasts.UnionWith(Cards());
    }

    /// <summary>The toasts in the window that no <see cref="Toast"/> has waited for.</summary>
    public List<string?> NewToasts() => Cards().Where(c => !_seenToasts.Contains(c))
        .Select(c => (c.Content as INotification)?.Message).ToList();

    private IEnumerable<NotificationCard> Cards() => Window.GetVisualDescendants().OfType<NotificationCard>();
}
