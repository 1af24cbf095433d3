/*
 * Opens every launcher window and dialog headless against the shared backend and fails if any
 * binding looks for a member that none of the launcher's view model types has. A MissingMembers
 * sink is set as Avalonia's global log sink before any view is built, so that warnings from
 * loading and binding are caught. The test signs in, creates a room, shows the windows, and
 * selects that room in the coop window. It then shows each dialog, closes it and waits for its
 * result.
 */
using System.Text.RegularExpressions;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.Logging;
using Avalonia.Threading;
using Avalonia.VisualTree;
using AvaloniaDialogs.Views;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.ViewModels;
using BraviLor.Launcher.ViewModels.Components;
using BraviLor.Launcher.ViewModels.Dialogs;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views;
using BraviLor.Launcher.Views.Dialogs;
using BraviLor.Launcher.Views.Wukong;
using BraviLor.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;

namespace BraviLor.Tests.Launcher;

/// <summary>
/// Sharing the backend collection gives one running backend for the sign-in and room creation, and
/// keeps this class from running at the same time as the other backend tests.
/// </summary>
[Collection(BackendCollection.Name)]
public sealed class WindowsTests(BackendFixture backend)
{
    /// <summary>
    /// Collects the members that bindings look for and that no view model has. (A binding that
    /// runs once against the parent's view model before its own data context arrives is no drift.)
    /// </summary>
    private sealed class MissingMembers : ILogSink
    {
        /// <summary>
        /// The set is flat: a name counts as present if any type in those namespaces has a property
        /// by that name, not only the view model that was actually bound.
        /// </summary>
        private static readonly HashSet<string> ViewModelMembers = typeof(ViewModelBase).Assembly.GetTypes()
            .Where(t => t.Namespace?.StartsWith("BraviLor.Launcher.ViewModels") == true)
            .SelectMany(t => t.GetProperties()).Select(p => p.Name).ToHashSet();

        public List<string> Names { get; } = [];

        /// <summary>
        /// Only binding warnings and errors reach Log; everything else the framework logs is
        /// ignored.
        /// </summary>
        public bool IsEnabled(LogEventLevel level, string area) => level >= LogEventLevel.Warning && area == LogArea.Binding;

        /// <summary>
        /// With no property values the joined text is empty, so the regex cannot match and nothing
        /// is recorded.
        /// </summary>
        public void Log(LogEventLevel level, string area, object? source, string messageTemplate) =>
            Log(level, area, source, messageTemplate, []);

        public void Log(LogEventLevel level, string area, object? source, string messageTemplate, params object?[] propertyValues)
        {
            // The property values are joined with spaces and only the first quoted word after the
            // accessor phrase is taken. For example, "…property accessor for 'Foo' on…" yields
            // Foo, and Foo is recorded only if no view model property is named Foo.
            var match = Regex.Match(string.Join(" ", propertyValues), "property accessor for '(\\w+)'");
            // The lock keeps concurrent Log calls from adding to the list at the same time.
            if (match.Success && !ViewModelMembers.Contains(match.Groups[1].Value))
                lock (Names) Names.Add(match.Groups[1].Value);
        }
    }

    // Every window and dialog loads its markup and binds to its own view model: a missing resource
    // throws while loading, and a binding to a member the view model lacks is logged.
    [AvaloniaFact]
    public async Task Every_window_and_dialog_opens_with_its_view_model()
    {
        var errors = new MissingMembers();
        // Logger.Sink is global, so it must be set before any window is constructed, or warnings
        // raised while loading markup would be missed.
        Logger.Sink = errors;
        var run = new LauncherRun(backend.BaseUrl);
        // A null result from LoginAsync is what this test takes as a successful sign-in.
        Assert.Null(await run.Auth.LoginAsync("tester@bravilor.test", "tester-password", rememberMe: false));
        var services = run.Services;
        // The GUID makes the name unique, so rooms left by other tests or earlier runs can't
        // satisfy the wait below.
        var roomName = $"room {Guid.NewGuid():N}";
        await services.GetRequiredService<IServerApi>().CreateServerAsync(new CreateServerRequest(roomName, Region.EuWest));

        // The view model is kept in a variable so the room can be selected on it after the window
        // is shown.
        var coopVm = services.GetRequiredService<WukongCoopViewModel>();
        Window[] windows =
        [
            new SplashScreenWindow { DataContext = services.GetRequiredService<SplashScreenViewModel>() },
            new LogInWindow { DataContext = services.GetRequiredService<LogInWindowViewModel>() },
            new SelectGameWindow { DataContext = services.GetRequiredService<SelectGameViewModel>() },
            new WukongPvpWindow { DataContext = services.GetRequiredService<WukongPvpViewModel>() },
            new WukongCoopWindow { DataContext = coopVm }
        ];
        // Show loads each window's markup and applies its bindings, which is the point at which
        // missing resources throw and missing members get logged.
        foreach (var window in windows)
            window.Show();
        // The room list fills asynchronously after the window opens, so the test polls until the
        // created room appears.
        await LauncherRun.WaitUntil(() => coopVm.Rooms.Any(r => r.Name == roomName));
        coopVm.SelectedRoom = coopVm.Rooms.First(r => r.Name == roomName);
        // RunJobs drains the dispatcher queue, so the selection's effect on the room details view
        // is applied before the visibility check.
        Dispatcher.UIThread.RunJobs();
        Assert.Contains(windows[^1].GetVisualDescendants(), v => v is RoomDetailsView { IsEffectivelyVisible: true });
        windows[^1].Activate();

        var regionChange = new RegionChangeDialog();
        var regionUnavailable = new RegionUnavailableDialog(Region.MiddleEast);
        var roomCreation = new RoomCreationDialog();
        // Each view model is initialised before its dialog is shown, so its bindings resolve
        // against loaded data.
        await regionChange.ViewModel.InitializeAsync();
        await regionUnavailable.ViewModel.InitializeAsync();
        await roomCreation.ViewModel.InitializeAsync();
        BaseDialog<bool>[] dialogs =
        [
            new ConfirmationDialog("title", "message", "yes", "no"),
            new GamePathDialog(Game.BlackMythWukongCoop),
            regionChange,
            regionUnavailable,
            roomCreation,
            new UploadSaveFileDialog(),
            new UserProfileModal(new UserProfileModalViewModel("name", "bio", new AvatarImageViewModel(null))),
            new ProgressDialog([("step", (_, _) => Task.FromResult(false))], NullLogger.Instance)
        ];
        foreach (var dialog in dialogs)
        {
            // The task is not awaited yet, because it only completes once the dialog is closed,
            // and the test closes it below.
            var result = dialog.ShowAsync();
            Dispatcher.UIThread.RunJobs();
            // The progress dialog runs its single step and ends on its own, so it is only waited
            // on. Every other dialog must be attached and then closed by the test.
            if (dialog is not ProgressDialog)
            {
                Assert.True(dialog.IsAttachedToVisualTree());
                // A twofold dialog is closed through its negative handler. Any other dialog must
                // hold exactly one Button, because Single throws otherwise.
                if (dialog is TwofoldDialog twofold)
                    twofold.NegativeButtonClicked(null, new RoutedEventArgs());
                else
                    dialog.GetVisualDescendants().OfType<Button>().Single().RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
            }
            await LauncherRun.WaitUntil(() => result.IsCompleted);
        }

        // All unknown member names from every window and dialog are checked together at the end.
        Assert.Empty(errors.Names);
        Logger.Sink = null;
    }
}
