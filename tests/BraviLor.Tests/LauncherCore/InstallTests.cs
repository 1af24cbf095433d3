/*
 * Runs the profile install pipeline against local HTTP endpoints. The tests cover three cases: a
 * forbidden answer from the mods API ends the install and shows its message; a failed extraction
 * leads to a fresh download next time; and the zip and 7z helpers create their target folders.
 * Each test instance owns a settings scope, a default endpoint that answers 403, a temporary root
 * and a notification recorder. Pipeline builds the pipeline from these, and Dispose removes them
 * in turn. The class runs in the LauncherCore collection because the settings file is global.
 */
using System.IO.Compression;
using Avalonia.Controls.Notifications;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Downloaders;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Installers.CSharpLoader;
using BraviLor.Launcher.Core.Installers.Manager;
using BraviLor.Launcher.Core.UI;
using BraviLor.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BraviLor.Tests.LauncherCore;

[Collection(nameof(LauncherCoreCollection))]
public sealed class InstallTests : IDisposable
{
    /// <summary>
    /// Constructed first, so overrides are cleared before any pipeline reads settings; disposing it
    /// puts the settings file back.
    /// </summary>
    private readonly SettingsScope _settings = new();
    /// <summary>
    /// The default endpoint answers every request with 403 and a Forbidden code. Pipeline falls
    /// back to it when no server is passed.
    /// </summary>
    private readonly LocalEndpoint _server = new(_ => (403, """{"code":"Forbidden"}"""));
    private readonly string _root = LauncherCoreSupport.NewTempFolder();
    private readonly Notifications _notifications = new();

    private string GameFolder => Path.Combine(_root, "game");
    private string ProfileFolder => Path.Combine(_root, "profile");

    [Fact]
    public async Task Forbidden_mod_files_end_the_install_with_its_message_shown()
    {
        // InstallAsync returns true here, which the assertions treat as the install having been
        // stopped.
        var stopped = await Pipeline().InstallAsync(Game.BlackMythWukongCoop.GetInfo(), Options());

        Assert.True(stopped);
        // Exactly one notification is shown: the error mapped from the Forbidden code.
        Assert.Equal((NotificationType.Error, "Your account is not on the early access list. If you think this is a mistake, contact us."),
            Assert.Single(_notifications.Shown));
        // No CSharpLoader folder in the profile shows that the install stopped before anything was
        // unpacked.
        Assert.False(Directory.Exists(Path.Combine(ProfileFolder, "CSharpLoader")));
    }

    [Fact]
    public async Task An_install_broken_off_while_extracting_downloads_the_loader_again_the_next_time()
    {
        var archives = Path.Combine(AppContext.BaseDirectory, "StandInData");
        var loader = await File.ReadAllBytesAsync(Path.Combine(archives, "loader.7z"));
        // The clone leaves the intact bytes in loader, ready to be served on the second attempt.
        var damaged = (byte[])loader.Clone();
        damaged[100] ^= 0xFF; // in the packed data of the second file, after the first is whole
        var files = new Dictionary<string, byte[]> { ["/loader.7z"] = damaged, ["/mod.7z"] = await File.ReadAllBytesAsync(Path.Combine(archives, "mod.7z")) };
        LocalEndpoint? site = null;
        // site is assigned before any request can arrive, so the handler's site! is never null
        // when it runs. The handler returns links to the two files that this same endpoint serves.
        using var server = site = new LocalEndpoint(_ => (200, $$"""{"loaderLink":"{{site!.BaseAddress}}loader.7z","modLink":"{{site.BaseAddress}}mod.7z"}"""), files);
        // Versions unique to this test keep its download cache folders apart from the other
        // test's; the finally block deletes them.
        var options = new ProfileInstallationOptions { LoaderVersion = "0.0.1-broken-off", ModVersion = "0.0.1-broken-off", ProfileFolder = ProfileFolder };
        try
        {
            await Assert.ThrowsAnyAsync<Exception>(() => Pipeline(server).InstallAsync(Game.BlackMythWukongCoop.GetInfo(), options));
            // LocalEndpoint looks files up at request time, so replacing the entry changes what
            // the next GET of /loader.7z returns.
            files["/loader.7z"] = loader;

            // The second run is not stopped and completes without throwing.
            Assert.False(await Pipeline(server).InstallAsync(Game.BlackMythWukongCoop.GetInfo(), options));

            // Two requests for the loader mean the damaged download was fetched again rather than
            // reused from the cache.
            Assert.Equal(2, server.Requests.Count(r => r.Path == "/loader.7z"));
            // The file lands under the game folder's b1/Binaries/Win64, the location that the
            // archive's @GAME/Binaries/Win64 entry is extracted to.
            Assert.NotEmpty(await File.ReadAllTextAsync(Path.Combine(GameFolder, "b1", "Binaries", "Win64", "CSharpLoader.standin.txt")));
        }
        finally
        {
            // The download cache lies outside _root, so Dispose does not clear it. The recursive
            // Delete throws if either folder is missing.
            Directory.Delete(Path.Combine(StorageHelper.GetDownloadCachePath(), "Loader", options.LoaderVersion), true);
            Directory.Delete(Path.Combine(StorageHelper.GetDownloadCachePath(), "Mods", "WukongMP", options.ModVersion), true);
        }
    }

    [Fact]
    public async Task Zip_and_7z_archives_extract_into_a_folder_that_does_not_exist_yet()
    {
        LauncherCoreSupport.WriteFile(Path.Combine(_root, "source", "a.txt"), "a");
        ZipFile.CreateFromDirectory(Path.Combine(_root, "source"), Path.Combine(_root, "a.zip"));

        // Neither from-zip nor from-7z exists beforehand, so each helper has to create its own
        // target.
        await FileHelpers.ExtractZipAsync(Path.Combine(_root, "a.zip"), Path.Combine(_root, "from-zip"));
        await FileHelpers.Extract7ZAsync(Path.Combine(AppContext.BaseDirectory, "StandInData", "loader.7z"), Path.Combine(_root, "from-7z"));

        Assert.Equal("a", await File.ReadAllTextAsync(Path.Combine(_root, "from-zip", "a.txt")));
        Assert.True(File.Exists(Path.Combine(_root, "from-7z", "@GAME", "Binaries", "Win64", "CSharpLoader.standin.txt")));
    }

    // The pipeline as the launcher registers it for a game: one CSharpLoader step, the real mods API
    // client, the downloader, and the store services that find the game folder (here through the
    // override in settings).
    private IProfileInstallationPipeline Pipeline(LocalEndpoint? server = null)
    {
        // Each call writes the override to the settings file again, so game lookup resolves to
        // GameFolder.
        _settings.Override(Game.BlackMythWukongCoop, GameFolder);
        var services = new ServiceCollection().AddStores();
        // API clients are pointed at the given endpoint and given an empty bearer token behind a
        // rate-limit provider.
        new HostConfiguration(services)
            .AddApiHttpClients(client => client.BaseAddress = (server ?? _server).BaseAddress)
            .AddTokens<BearerToken>([new BearerToken("")])
            .UseProvider<RateLimitProvider<BearerToken>, BearerToken>();
        // The recorder instance itself is registered, so the test can read back what the pipeline
        // showed.
        services.AddSingleton<INotificationDisplay>(_notifications);
        services.AddSingleton<ProgressCallbackDownloader>();
        services.AddSingleton<WukongMPUnpackingStep>();
        var provider = services.BuildServiceProvider();
        return new ProfileInstallationPipeline(
            [provider.GetRequiredService<WukongMPUnpackingStep>()],
            provider.GetRequiredService<INotificationDisplay>(),
            provider.GetRequiredService<ILogger<ProfileInstallationPipeline>>());
    }

    /// <summary>
    /// The 1.0.0 versions are used only with the 403 endpoint, where nothing gets downloaded.
    /// </summary>
    private ProfileInstallationOptions Options() => new()
    {
        LoaderVersion = "1.0.0",
        ModVersion = "1.0.0",
        ProfileFolder = ProfileFolder
    };

    /// <summary>
    /// The server is closed first, then the settings file is restored, then the temporary root is
    /// removed with everything under it.
    /// </summary>
    public void Dispose()
    {
        _server.Dispose();
        _settings.Dispose();
        Directory.Delete(_root, true);
    }

    /// <summary>
    /// Only ShowNotification is recorded. The other two members throw, so any unexpected call fails
    /// the test, and the event accessors ignore subscribers.
    /// </summary>
    private sealed class Notifications : INotificationDisplay
    {
        public List<(NotificationType, string)> Shown { get; } = [];
        public event Action<NotificationType, string>? OnNotificationRequested { add { } remove { } }
        public void ShowNotification(NotificationType type, string message) => Shown.Add((type, message));
        public void ShowResponseNotification(IApiResponse response, string? okMessage = null) => throw new NotSupportedException();
        public void NotifyAndReportException(Exception ex) => throw new NotSupportedException();
    }
}
