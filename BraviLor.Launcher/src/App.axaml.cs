/*
 * Starts the launcher by choosing a culture from saved settings or the installed UI language and
 * showing a splash window as the main window. On a thread-pool task, it then runs the splash view
 * model's startup steps: token refresh, log upload and a network report. When those steps finish,
 * it posts back to the UI thread to open the login window, or to call its navigate action if the
 * user is logged in, and then closes the splash. The constructor must set Services before any of
 * this runs.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Microsoft.Extensions.DependencyInjection;
using BraviLor.Launcher.Core.Identity;
using BraviLor.Launcher.Core.Insights;
using BraviLor.Launcher.Core.Security;
using BraviLor.Launcher.Core.Settings;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.ViewModels;
using BraviLor.Launcher.Views;
using System.Threading.Tasks;
using System.Globalization;
using I18N.Avalonia.Interface;
using System.Threading;
using System;
using Avalonia.Threading;
using Avalonia.Data.Core.Plugins;

namespace BraviLor.Launcher;

public partial class App : Application
{
    /// <summary>
    /// Static so the static helpers below can resolve services; it stays null! until the
    /// constructor runs.
    /// </summary>
    public static IServiceProvider Services { get; private set; } = null!;
    public App(IServiceProvider services)
    {
        Services = services;
    }

    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // RemoveAt throws if no data validator is registered.
        BindingPlugins.DataValidators.RemoveAt(0);

        var settingsManager = Services.GetRequiredService<ISettingsManager>();
        var settings = settingsManager.ReadSettingsFromDisk();
        var fallbackLanguage = CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
        // A null saved code falls back to the OS language, for example "de".
        var language = settings.ISOLanguageCode ?? fallbackLanguage;
        var localizer = Services.GetRequiredService<ILocalizer>();
        var culture = Helpers.GetSupportedCulture(language);
        localizer.Language = culture;
        // The localizer and the generated resources get the same culture, so lookups from XAML and
        // from code agree.
        Localization.Resources.Culture = culture;

        var splashVm = Services.GetRequiredService<SplashScreenViewModel>();
        SplashScreenWindow splashScreen = new() { DataContext = splashVm };
        AssignMainWindow(splashScreen);
        var authManager = Services.GetRequiredService<AuthManager>();
        var vpnCheck = Services.GetRequiredService<VpnCheck>();

        // The steps run off the UI thread, so every window change below goes through
        // Dispatcher.UIThread.Post.
        _ = Task.Run(async () =>
        {
            try
            {
                await splashVm.DoInitializationWork(
                    (Localization.Resources.AttemptingToLogIn, async (ct) => await authManager.RefreshTokenAsync(ct)),
                    (Localization.Resources.AttemptingToLogIn, UploadLogsIfLoggedInAsync),
                    (Localization.Resources.AttemptingToLogIn, (ct) =>
                    {
                        // The report is started but not awaited, so this step completes at once.
                        _ = Task.Run(async () => { await vpnCheck.ReportNetworkConditions(ct); }, ct);
                        return Task.CompletedTask;
                    })
                );
            }
            catch (TaskCanceledException)
            {
                // On cancellation only the splash closes, and no login window is opened.
                Dispatcher.UIThread.Post(() => splashScreen.Close());
                return;
            }

            var logInVm = Services.GetRequiredService<LogInWindowViewModel>();
            Dispatcher.UIThread.Post(() =>
            {
                var nextWindow = new LogInWindow { DataContext = logInVm };
                if (authManager.IsLoggedIn)
                {
                    // A logged-in user skips the login form, and the login window is never
                    // assigned as the main window.
                    nextWindow.NavigateAction();
                }
                else
                {
                    AssignMainWindow(nextWindow);
                }
                // The splash closes last, after the next window has been handled.
                splashScreen.Close();
            });
        });

        base.OnFrameworkInitializationCompleted();
    }

    static Task UploadLogsIfLoggedInAsync(CancellationToken ct)
    {
        var authManager = Services.GetRequiredService<AuthManager>();
        // Login state is read when this step runs; if the user is logged out, nothing is uploaded.
        if (!authManager.IsLoggedIn)
        {
            return Task.CompletedTask;
        }
        var uploader = Services.GetRequiredService<WukongLogUploader>();
        _ = Task.Run(async () => { await uploader.UploadLogsAsync(ct); }, ct);
        return Task.CompletedTask;
    }

    public static void AssignMainWindow(Window window)
    {
        // In either lifetime, the window is then shown.
        if (Current!.ApplicationLifetime is IClassicDesktopStyleApplicationLifetime classicDesktop)
        {
            classicDesktop.MainWindow = window;
        }
        else if (Current.ApplicationLifetime is ISingleViewApplicationLifetime singleViewPlatform)
        {
            singleViewPlatform.MainView = window;
        }
        window.Show();
    }
}
