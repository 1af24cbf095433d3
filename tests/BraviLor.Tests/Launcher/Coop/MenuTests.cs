/*
 * Opens the co-op page as the owner and checks that the Discord button and the first two menu
 * entries each send their configured link to the recorded browser, in click order, and that every
 * link points at the local test backend.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using BraviLor.Launcher.Core;
using BraviLor.Tests.Support;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.Launcher.Coop;

[Collection(BackendCollection.Name)]
public sealed class MenuTests(BackendFixture backend)
{
    [AvaloniaFact]
    public async Task Discord_portal_and_feedback_open_in_the_browser()
    {
        var browser = Repository.Browser();
        var page = await CoopPage.Open(backend.BaseUrl, CoopPage.Owner);
        var links = page.Run.Services.GetRequiredService<AppConfiguration>();

        var discord = page.Window.GetVisualDescendants().OfType<Button>().Single(b => b.Command == page.ViewModel.AlphaTestingDiscordCommand);
        // The button's centre is converted to window coordinates, so the headless mouse down and
        // up land on it the way a real click would, instead of the command being invoked directly.
        var centre = discord.TranslatePoint(new Point(discord.Bounds.Width / 2, discord.Bounds.Height / 2), page.Window)!.Value;
        page.Window.MouseDown(centre, MouseButton.Left);
        page.Window.MouseUp(centre, MouseButton.Left);
        page.ClickMenu(0);
        page.ClickMenu(1);
        // There are three clicks, one link each, and the links are recorded asynchronously.
        await LauncherRun.WaitUntil(() => browser().Length == 3);
        Assert.Equal([links.AlphaTestingLink, links.PlayerPortalLink, links.FeedbackLink], browser());
        Assert.All(browser(), link => Assert.StartsWith("http://127.0.0.1:", link));
    }
}
