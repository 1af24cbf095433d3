using Avalonia;
using Avalonia.Controls;
using Avalonia.Data.Core.Plugins;
using Avalonia.Threading;
using BraviLor.Launcher;
using BraviLor.Launcher.Core;
using BraviLor.Launcher.Core.Identity;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher;

/// <summary>
/// One run of the launcher inside the headless test application: the services as Program registers
/// them (pointed at the backend stand-in) and an App built on them, whose styles and resources each
/// test's application takes over.
/// </summary>
internal sealed class LauncherRun
{
    private static readonly List<Window> OpenWindows = [];
    private static bool _windowsTracked;
    private static Application? _styledApplication;

    public LauncherRun(string backendUrl)
    {
        var services = new ServiceCollection();
        services.AddRegisteredServices(new AppConfiguration { MasterServerUrl = backendUrl });
        Services = services.BuildServiceProvider();
        App = new App(Services);

        var current = Application.Current!;
        if (!_windowsTracked)
        {
            // The test application has no desktop lifetime, so the window shown last stands for
            // the main window.
            Window.WindowOpenedEvent.AddClassHandler<Window>((w, _) => OpenWindows.Add(w));
            Window.WindowClosedEvent.AddClassHandler<Window>((w, _) => OpenWindows.Remove(w));
            _windowsTracked = true;
        }
        // Each test has an application of its own.
        if (_styledApplication != current)
        {
            App.Initialize();
            foreach (var style in App.Styles.ToList())
            {
                App.Styles.Remove(style);
                current.Styles.Add(style);
            }
            foreach (var (key, value) in App.Resources.ToList())
                current.Resources[key] = value;
            current.RequestedThemeVariant = App.RequestedThemeVariant;
            _styledApplication = current;
        }
    }

    public IServiceProvider Services { get; }

    public App App { get; }

    public AuthManager Auth => Services.GetRequiredService<AuthManager>();

    public static Window? MainWindow => OpenWindows.LastOrDefault();

    /// <summary>Starts the launcher as Program does once Avalonia is set up.</summary>
    public void Start()
    {
        // Each start removes one data validator, as a process start does once.
        BindingPlugins.DataValidators.Add(new DataAnnotationsValidationPlugin());
        App.OnFrameworkInitializationCompleted();
    }

    public static async Task<T> WaitForMainWindow<T>() where T : Window
    {
        var deadline = DateTime.UtcNow.AddSeconds(20);
        while (MainWindow is not T)
        {
            Assert.True(DateTime.UtcNow < deadline, $"main window is {MainWindow?.GetType().Name}, not {typeof(T).Name}");
            Dispatcher.UIThread.RunJobs();
            await Task.Delay(20);
        }
        return (T)MainWindow;
    }

    public static async Task WaitUntil(Func<bool> condition)
    {
        var deadline = DateTime.UtcNow.AddSeconds(20);
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < deadline, "condition not met in time");
            Dispatcher.UIThread.RunJobs();
            await Task.Delay(20);
        }
    }
}
