using BraviLor.Launcher.Core.Common.HostingPlatforms;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Launchers;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.LauncherCore;

[Collection(nameof(LauncherCoreCollection))]
public sealed class GameLauncherTests : IDisposable
{
    private readonly SettingsScope _settings = new();
    private readonly string _game = LauncherCoreSupport.NewTempFolder();
    private readonly string _binaries;
    private readonly IGameLauncher _launcher;

    // A game folder holding the game stand-in (stubs/Game), found through an override in settings;
    // the launcher is registered as the launcher registers it, keyed by game.
    public GameLauncherTests()
    {
        _binaries = Path.Combine(_game, "b1", "Binaries", "Win64");
        Directory.CreateDirectory(_binaries);
        var executable = Path.Combine(_binaries, "b1-Win64-Shipping.exe");
        File.Copy(Path.Combine(RepositoryRoot(), "stubs", "Game", "b1-Win64-Shipping.exe"), executable);
        if (!OperatingSystem.IsWindows())
            File.SetUnixFileMode(executable, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        _settings.Override(Game.BlackMythWukongCoop, _game);

        var services = new ServiceCollection().AddStores();
        services.AddKeyedSingleton<IGameLauncher, BlackMythWukongLauncher>(Game.BlackMythWukongCoop);
        _launcher = services.BuildServiceProvider().GetRequiredKeyedService<IGameLauncher>(Game.BlackMythWukongCoop);
    }

    [Fact]
    public async Task Vanilla_launch_starts_the_game_with_the_given_environment_variables()
    {
        await _launcher.LaunchVanillaGameAsync(Game.BlackMythWukongCoop.GetInfo(),
            new Dictionary<string, string> { ["GAME_MODE"] = "co-op", ["SERVER_PORT"] = "7777" });

        var environment = await StartedWith();
        Assert.Contains("GAME_MODE=co-op", environment);
        Assert.Contains("SERVER_PORT=7777", environment);
    }

    [Fact]
    public async Task Profile_launch_points_the_game_at_the_profile_mods()
    {
        await _launcher.LaunchGameProfileAsync(Game.BlackMythWukongCoop.GetInfo(), "/profiles/Mine/profile");

        Assert.Contains("MOD_FOLDER=" + Path.Combine("/profiles/Mine/profile", "CSharpLoader", "Mods"), await StartedWith());
    }

    private async Task<string[]> StartedWith()
    {
        var record = Path.Combine(_binaries, "started-with.env");
        for (var i = 0; i < 100 && !File.Exists(record); i++)
            await Task.Delay(100);
        return await File.ReadAllLinesAsync(record);
    }

    private static string RepositoryRoot()
    {
        var folder = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(folder.FullName, "BraviLor.sln")))
            folder = folder.Parent!;
        return folder.FullName;
    }

    public void Dispose()
    {
        _settings.Dispose();
        Directory.Delete(_game, true);
    }
}
