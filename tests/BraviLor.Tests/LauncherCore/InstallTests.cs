using Avalonia.Controls.Notifications;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Downloaders;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Installers.CSharpLoader;
using BraviLor.Launcher.Core.Installers.Manager;
using BraviLor.Launcher.Core.UI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BraviLor.Tests.LauncherCore;

[Collection(nameof(LauncherCoreCollection))]
public sealed class InstallTests : IDisposable
{
    private readonly SettingsScope _settings = new();
    private readonly FileServer _server = new();
    private readonly string _root = LauncherCoreSupport.NewTempFolder();
    private readonly string _loaderVersion = "test-" + Guid.NewGuid().ToString("N");
    private readonly string _modVersion = "test-" + Guid.NewGuid().ToString("N");
    private readonly Notifications _notifications = new();
    private readonly List<double> _loaderProgress = [];

    private string ModFilesPath => $"/api/mods/wukong-mp/{_loaderVersion}/{_modVersion}";
    private string GameFolder => Path.Combine(_root, "game");
    private string ProfileFolder => Path.Combine(_root, "profile");

    [Fact]
    public async Task Install_puts_the_loader_into_the_game_and_profile_and_the_mod_into_the_profile()
    {
        _server.Answer("/files/loader.7z", 200, Archive(new Dictionary<string, string>
        {
            ["@GAME/Binaries/Win64/CSharpLoader/Loader.dll"] = "loader",
            ["@APPDATA/CSharpLoader/loader.json"] = "{}"
        }));
        _server.Answer("/files/mod.7z", 200, Archive(new Dictionary<string, string>
        {
            ["Mods/WukongMp.Coop/WukongMp.Coop.dll"] = "mod"
        }));
        _server.Answer(ModFilesPath, 200, System.Text.Encoding.UTF8.GetBytes(
            $$"""{"loaderLink":"{{_server.BaseAddress}}files/loader.7z","modLink":"{{_server.BaseAddress}}files/mod.7z"}"""));

        var stopped = await Pipeline().InstallAsync(Game.BlackMythWukongCoop.GetInfo(), Options());

        Assert.False(stopped);
        Assert.Empty(_notifications.Shown);
        Assert.Equal("loader", File.ReadAllText(Path.Combine(GameFolder, "b1", "Binaries", "Win64", "CSharpLoader", "Loader.dll")));
        Assert.Equal("{}", File.ReadAllText(Path.Combine(ProfileFolder, "CSharpLoader", "loader.json")));
        Assert.Equal("mod", File.ReadAllText(Path.Combine(ProfileFolder, "CSharpLoader", "Mods", "WukongMp.Coop", "WukongMp.Coop.dll")));
        // Progress is in percent: the resource texts format it as "{0:0}%".
        Assert.Equal(100, _loaderProgress[^1]);
    }

    [Fact]
    public async Task Forbidden_mod_files_end_the_install_with_its_message_shown()
    {
        _server.Answer(ModFilesPath, 403, """{"code":"Forbidden"}"""u8.ToArray());

        var stopped = await Pipeline().InstallAsync(Game.BlackMythWukongCoop.GetInfo(), Options());

        Assert.True(stopped);
        Assert.Equal((NotificationType.Error, "Your account is not on the early access list. If you think this is a mistake, contact us."),
            Assert.Single(_notifications.Shown));
        Assert.False(Directory.Exists(Path.Combine(ProfileFolder, "CSharpLoader")));
    }

    // The pipeline as the launcher registers it for a game: one CSharpLoader step, the real mods API
    // client, the downloader, and the store services that find the game folder (here through the
    // override in settings).
    private IProfileInstallationPipeline Pipeline()
    {
        _settings.Override(Game.BlackMythWukongCoop, GameFolder);
        var services = new ServiceCollection().AddStores();
        new HostConfiguration(services)
            .AddApiHttpClients(client => client.BaseAddress = _server.BaseAddress)
            .AddTokens<BearerToken>([new BearerToken("")])
            .UseProvider<RateLimitProvider<BearerToken>, BearerToken>();
        services.AddSingleton<INotificationDisplay>(_notifications);
        services.AddSingleton<ProgressCallbackDownloader>();
        services.AddSingleton<WukongMPUnpackingStep>();
        var provider = services.BuildServiceProvider();
        return new ProfileInstallationPipeline(
            [provider.GetRequiredService<WukongMPUnpackingStep>()],
            provider.GetRequiredService<INotificationDisplay>(),
            provider.GetRequiredService<ILogger<ProfileInstallationPipeline>>());
    }

    private ProfileInstallationOptions Options() => new()
    {
        LoaderVersion = _loaderVersion,
        ModVersion = _modVersion,
        ProfileFolder = ProfileFolder,
        OnLoaderProgress = new Recorder(_loaderProgress),
        OnModProgress = new Recorder([])
    };

    private byte[] Archive(Dictionary<string, string> entries)
    {
        var path = Path.Combine(_root, Guid.NewGuid() + ".7z");
        SevenZipWriter.Write(path, entries);
        return File.ReadAllBytes(path);
    }

    public void Dispose()
    {
        _server.Dispose();
        _settings.Dispose();
        Directory.Delete(_root, true);
        foreach (var cached in new[] { Path.Combine("Loader", _loaderVersion), Path.Combine("Mods", "WukongMP", _modVersion) })
        {
            var folder = Path.Combine(StorageHelper.GetDownloadCachePath(), cached);
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }
    }

    private sealed class Recorder(List<double> values) : IProgress<double>
    {
        public void Report(double value) => values.Add(value);
    }

    private sealed class Notifications : INotificationDisplay
    {
        public List<(NotificationType, string)> Shown { get; } = [];
        public event Action<NotificationType, string>? OnNotificationRequested { add { } remove { } }
        public void ShowNotification(NotificationType type, string message) => Shown.Add((type, message));
        public void ShowResponseNotification(IApiResponse response, string? okMessage = null) => throw new NotSupportedException();
        public void NotifyAndReportException(Exception ex) => throw new NotSupportedException();
    }
}
