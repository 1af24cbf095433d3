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
        var root = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(root.FullName, "BraviLor.sln"))) root = root.Parent!;
        var browserLog = Path.Combine(Path.GetTempPath(), $"xdg-open-{Guid.NewGuid():N}.log");
        Environment.SetEnvironmentVariable("XDG_OPEN_LOG", browserLog);
        Environment.SetEnvironmentVariable("PATH", Path.Combine(root.FullName, "stubs", "xdg-open") + ":" + Environment.GetEnvironmentVariable("PATH"));

        var run = new LauncherRun(backend.BaseUrl);
        await run.Auth.LogoutAsync();
        var vm = run.Services.GetRequiredService<LogInWindowViewModel>();
        BraviLor.Launcher.App.AssignMainWindow(new LogInWindow { DataContext = vm });
        var button = LauncherRun.MainWindow!.GetVisualDescendants().OfType<Button>().Single(b => b.Command == vm.LogInWithDiscordCommand);

        async Task<string> ClickAndFollowTheBrowserLink(int clicks)
        {
            button.Command!.Execute(null);
            await LauncherRun.WaitUntil(() => File.Exists(browserLog) && File.ReadAllLines(browserLog).Length == clicks);
            Assert.True(vm.IsLoading);
            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
            var page = await browser.GetAsync(File.ReadAllLines(browserLog)[^1]);
            return page.Headers.Location!.OriginalString;
        }

        // The launcher's own build output, beside this test's: <root>/004_BraviLorLauncher/bin/<configuration>/net10.0.
        var output = new DirectoryInfo(AppContext.BaseDirectory);
        var launcher = Path.Combine(root.FullName, "004_BraviLorLauncher", "bin", output.Parent!.Name, output.Name, "BraviLor.Launcher.dll");
        async Task StartSecondLauncher(string link)
        {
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
        Assert.Equal(run.Services.GetRequiredService<ILocalizer>().GetValueFromCulture("InvalidDiscordCode"), vm.ErrorMessage);
        Assert.NotEqual("InvalidDiscordCode", vm.ErrorMessage);
        Assert.IsType<LogInWindow>(LauncherRun.MainWindow);

        await StartSecondLauncher(await ClickAndFollowTheBrowserLink(2));
        await LauncherRun.WaitForMainWindow<SelectGameWindow>();
        Assert.True(run.Auth.IsLoggedIn);
        File.Delete(browserLog);
    }
}
