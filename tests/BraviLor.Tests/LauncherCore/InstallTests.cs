using Avalonia.Controls.Notifications;
using BraviLor.Launcher.Core.Api.Client;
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
    private readonly SettingsScope _settings = new();
    private readonly LocalEndpoint _server = new(_ => (403, """{"code":"Forbidden"}"""));
    private readonly string _root = LauncherCoreSupport.NewTempFolder();
    private readonly Notifications _notifications = new();

    private string GameFolder => Path.Combine(_root, "game");
    private string ProfileFolder => Path.Combine(_root, "profile");

    [Fact]
    public async Task Forbidden_mod_files_end_the_install_with_its_message_shown()
    {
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
        LoaderVersion = "1.0.0",
        ModVersion = "1.0.0",
        ProfileFolder = ProfileFolder
    };

    public void Dispose()
    {
        _server.Dispose();
        _settings.Dispose();
        Directory.Delete(_root, true);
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
