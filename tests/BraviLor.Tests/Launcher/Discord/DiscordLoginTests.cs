/*
 * Signs in through Discord the way a user would, by clicking the button and following the browser
 * link. A second launcher process is started with the resulting link, and the waiting login window
 * must handle it. A code the backend never issued must show the localized error and keep the login
 * window. A real code must open the game selection window.
 */
using System.Diagnostics;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using BraviLor.Launcher.ViewModels;
using BraviLor.Launcher.Views;
using BraviLor.Tests.Support;
using I18N.Avalonia.Interface;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher.Discord;

/// <summary>
/// Discord sign-in as a user meets it: the button opens the backend's authorize link in the browser
/// (the xdg-open stand-in records it), and a second start of the launcher with the bravilor:// link
/// that page redirects to forwards it over the pipe to the waiting login window.
/// </summary>
[Collection(BackendCollection.Name)]
public sealed class DiscordLoginTests(BackendFixture backend)
{
    [AvaloniaFact]
    public async Task The_forwarded_link_signs_the_waiting_window_in_and_a_code_never_issued_shows_the_error()
    {
        var browserLinks = Repository.Browser();

        var run = new LauncherRun(backend.BaseUrl);
        await run.Auth.LogoutAsync();
        var vm = run.Services.GetRequiredService<LogInWindowViewModel>();
        BraviLor.Launcher.App.AssignMainWindow(new LogInWindow { DataContext = vm });
        var button = LauncherRun.MainWindow!.GetVisualDescendants().OfType<Button>().Single(b => b.Command == vm.LogInWithDiscordCommand);

        async Task<string> ClickAndFollowTheBrowserLink(int clicks)
        {
            button.Command!.Execute(null);
            await LauncherRun.WaitUntil(() => browserLinks().Length == clicks);
            Assert.True(vm.IsLoading);
            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var page = await browser.GetAsync(browserLinks()[^1]);
            return page.Headers.Location!.OriginalString;
        }

        var launcher = Repository.LauncherAssembly();
        async Task StartSecondLauncher(string link)
        {
            // Standard error is read to the end before waiting for exit, so a full pipe cannot
            // block the child. An exit code of 0 and no error output are required.
            using var second = Process.Start(new ProcessStartInfo("dotnet", [launcher, link]) { RedirectStandardError = true })!;
            var error = await second.StandardError.ReadToEndAsync();
            await second.WaitForExitAsync();
            Assert.Equal(0, second.ExitCode);
            Assert.Equal("", error);
        }

        var link = await ClickAndFollowTheBrowserLink(1);
        Assert.StartsWith("bravilor://oauth2/discord?code=", link);
        await StartSecondLauncher("bravilor://oauth2/discord?code=NEVERISSUED");
        await LauncherRun.WaitUntil(() => vm.HasError);
        // The message must be the localized text, not the raw key.
        Assert.Equal(run.Services.GetRequiredService<ILocalizer>().GetValueFromCulture("InvalidDiscordCode"), vm.ErrorMessage);
        Assert.NotEqual("InvalidDiscordCode", vm.ErrorMessage);
        Assert.IsType<LogInWindow>(LauncherRun.MainWindow);

        // A second click gives a fresh, genuinely issued code, which signs the same waiting window
        // in.
        await StartSecondLauncher(await ClickAndFollowTheBrowserLink(2));
        await LauncherRun.WaitForMainWindow<SelectGameWindow>();
        Assert.True(run.Auth.IsLoggedIn);
    }
}
