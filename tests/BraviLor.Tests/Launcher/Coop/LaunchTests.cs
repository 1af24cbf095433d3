/*
 * Runs the co-op room's launch command in a headless window against the backend fixture and checks
 * what the launch leaves behind: the progress messages, the toast, the loader and mod files, and
 * the environment the game was started with. Before opening the page, each test points the Wukong
 * co-op game folder setting at a fresh folder from Repository.NewGameFolder. Dispose disposes the
 * settings scope and deletes that folder. The launch command is started without being awaited, so
 * the dialogs it raises can be read or answered while it runs, and it is awaited afterwards.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using Avalonia.Controls.Notifications;
using Avalonia.Headless.XUnit;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using BraviLor.Backend.StandIn;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.ViewModels.Dialogs;
using BraviLor.Launcher.Views.Dialogs;
using BraviLor.Tests.LauncherCore;
using BraviLor.Tests.Support;

namespace BraviLor.Tests.Launcher.Coop;

[Collection(BackendCollection.Name)]
public sealed class LaunchTests(BackendFixture backend) : IDisposable
{
    private readonly SettingsScope _settings = new();
    private readonly string _game = Repository.NewGameFolder();

    private async Task<CoopPage> OpenWithGameFolder(string backendUrl)
    {
        // The override has to come before CoopPage.Open, so that the page it opens sees this
        // test's game folder.
        _settings.Override(Game.BlackMythWukongCoop, _game);
        return await CoopPage.Open(backendUrl, CoopPage.Owner);
    }

    [AvaloniaFact]
    public async Task Launch_allocates_installs_loader_and_mod_puts_the_world_save_in_the_mod_folder_and_starts_the_game_with_the_connection()
    {
        var page = await OpenWithGameFolder(backend.BaseUrl);
        var serverId = await page.CreateRoom(Region.EuWest);
        // 4096 random bytes cannot match any save by chance, so the byte comparison against the
        // mod folder proves this upload reached the disk.
        var save = RandomNumberGenerator.GetBytes(4096);
        Assert.True((await page.Servers.GetWorldSaveFileUploadLinkAsync(serverId)).TryOk(out var link));
        var gzipped = new MemoryStream();
        // leaveOpen keeps the MemoryStream usable after the GZipStream is disposed, and disposing
        // it writes the gzip trailer.
        await using (var gzip = new GZipStream(gzipped, CompressionLevel.Optimal, leaveOpen: true))
            await gzip.WriteAsync(save);
        // Writing leaves the position at the end, and without the rewind the upload would send no
        // bytes.
        gzipped.Position = 0;
        // The blob is stored compressed with a gzip Content-Encoding header, yet the assertion on
        // ArchiveSaveFile.8.sav expects the original bytes, so the launch has to produce the
        // uncompressed save.
        await new BlobClient(new Uri(link)).UploadAsync(gzipped, new BlobHttpHeaders { ContentEncoding = "gzip" });
        var room = await page.Select(serverId);

        var launch = room.LaunchGameCommand.ExecuteAsync(null);
        var progress = (ProgressDialogViewModel)(await page.Dialog<ProgressDialog>()).DataContext!;
        // The first message is taken before any change event fires. After that, every
        // PropertyChanged, whatever property changed, records the current message again, so the
        // list holds repeats.
        var shown = new List<string> { progress.LoadingMessage };
        progress.PropertyChanged += (_, _) => shown.Add(progress.LoadingMessage);
        await launch;

        // Messages that contain '%' are per-percent progress updates and are filtered out.
        // Distinct then collapses the repeats, which leaves the order in which the four steps
        // first appeared.
        Assert.Equal([Resources.ConnectingToServer, Resources.CheckingForModUpdates, Resources.DownloadingSaveFile,
                string.Format(Resources.LaunchingTheGameVia, "Steam")],
            shown.Where(m => !m.Contains('%')).Distinct());
        await page.Toast(Resources.JoiningRoom, NotificationType.Success);
        var mods = Path.Combine(StorageHelper.GetWukongMpInstallationPath("1.0.0"), "CSharpLoader", "Mods");
        Assert.True(File.Exists(Path.Combine(_game, "b1", "Binaries", "Win64", "CSharpLoader.standin.txt")));
        Assert.Equal(save, await File.ReadAllBytesAsync(Path.Combine(mods, "WukongMp.Coop", "ArchiveSaveFile.8.sav")));
        var environment = await Repository.StartedWith(_game);
        // The player id is the signed-in account's GUID, the mod folder is the loader's Mods path
        // found above, and the API URL is the fixture backend.
        Assert.Equal(("co-op", page.Run.Auth.UserGuid.ToString(), "tester", serverId.ToString(), "127.0.0.1", mods, backend.BaseUrl),
            (environment["GAME_MODE"], environment["PLAYER_ID"], environment["NICKNAME"], environment["SERVER_ID"],
                environment["SERVER_IP"], environment["MOD_FOLDER"], environment["API_BASE_URL"]));
        Assert.True(int.Parse(environment["SERVER_PORT"]) > 0);
        // A serialized JWT begins with base64 of '{"', which is "ey".
        Assert.StartsWith("ey", environment["JWT_TOKEN"]);
    }

    [AvaloniaFact]
    public async Task A_Middle_East_room_whose_allocation_fails_is_offered_the_other_regions_moved_and_launched_again()
    {
        var page = await OpenWithGameFolder(backend.BaseUrl);
        var serverId = await page.CreateRoom(Region.MiddleEast);
        var room = await page.Select(serverId);

        var launch = room.LaunchGameCommand.ExecuteAsync(null);
        var offer = await page.Dialog<RegionUnavailableDialog>();
        Assert.Contains(Resources.MiddleEast, offer.ViewModel.DescriptionText);
        // The region list fills asynchronously, so the test waits for every Region value except
        // the failed one. With N enum values, that means N − 1 entries.
        await LauncherRun.WaitUntil(() => offer.ViewModel.Regions.Count == Enum.GetValues<Region>().Length - 1);
        Assert.DoesNotContain(offer.ViewModel.Regions, r => r.Region == Region.MiddleEast);
        offer.ViewModel.SelectedRegion = offer.ViewModel.Regions.Single(r => r.Region == Region.EuWest);
        CoopPage.Press(offer, "PositiveButton");
        await launch;

        // The relaunch keeps the same server id, and the backend reports the room as moved to
        // EuWest.
        Assert.Equal(serverId.ToString(), (await Repository.StartedWith(_game))["SERVER_ID"]);
        Assert.True((await page.Servers.GetServersAsync()).TryOk(out var servers));
        Assert.Equal(Region.EuWest, servers.Servers.Single(s => s.Id == serverId).Region);
    }

    // A backend where EuWest is full and the Middle East is not: a failed EuWest allocation ends the
    // launch, and a Middle East launch that stops for another reason (here a cancel
    // while the mod installs) offers no other region either.
    [AvaloniaFact]
    public async Task The_region_offer_follows_only_a_failed_Middle_East_allocation()
    {
        var (app, url) = await BackendStandIn.StartAsync("--urls", "http://127.0.0.1:0",
            $"--StandIn:BlobEndpoint={backend.BlobEndpoint}", "--StandIn:RegionsWithoutCapacity=EuWest",
            "--Logging:LogLevel:Default=Warning");
        await using var _ = app;
        var page = await OpenWithGameFolder(url);
        var full = await page.Select(await page.CreateRoom(Region.EuWest));

        // This launch is awaited directly, because a failed EuWest allocation should end the
        // launch with no region dialog to answer.
        await full.LaunchGameCommand.ExecuteAsync(null);
        Assert.False(page.Shows<RegionUnavailableDialog>());
        Assert.False(File.Exists(Repository.StartedWithFile(_game)));

        var middleEast = await page.Select(await page.CreateRoom(Region.MiddleEast));
        var launch = middleEast.LaunchGameCommand.ExecuteAsync(null);
        var dialog = await page.Dialog<ProgressDialog>();
        // Waiting until the message moves past ConnectingToServer makes the cancel land after the
        // allocation has succeeded, so a stopped launch is not mistaken for a failed allocation.
        await LauncherRun.WaitUntil(() => ((ProgressDialogViewModel)dialog.DataContext!).LoadingMessage != Resources.ConnectingToServer);
        CoopPage.Press(dialog);
        await launch;
        Assert.False(page.Shows<RegionUnavailableDialog>());
        Assert.False(File.Exists(Repository.StartedWithFile(_game)));
    }

    public void Dispose()
    {
        _settings.Dispose();
        Directory.Delete(_game, true);
    }
}
