/*
 * Checks that the store services find the game's install folder from files laid out the way Steam
 * and Epic keep them, and that an override in settings beats detection. Each test clears overrides
 * with a SettingsScope and works inside a fresh WorkingFolder. It writes the store files, builds
 * the services, and then queries the manager.
 */
using BraviLor.Launcher.Core.Common.HostingPlatforms;
using BraviLor.Launcher.Core.Games;
using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Tests.LauncherCore;

[Collection(nameof(LauncherCoreCollection))]
public class StoreDetectionTests
{
    [Fact]
    public void Steam_library_gives_the_install_folder_and_an_override_in_settings_wins()
    {
        // Both scopes are disposed in reverse order: the working folder first, then the settings
        // file is restored.
        using var settings = new SettingsScope();
        using var work = new WorkingFolder();
        var library = Path.Combine(work.Root, "SteamLibrary");
        // Where a path such as C:\… is not rooted, Path.Combine keeps it relative, so the file is
        // created under the working folder.
        LauncherCoreSupport.WriteFile(Path.Combine(@"C:\Program Files (x86)\Steam", "config", "libraryfolders.vdf"), $$"""
            "libraryfolders"
            {
                "0"
                {
                    "path"		"{{library}}"
                    "apps"
                    {
                        "228980"		"391034966"
                        "2358720"		"136752347524"
                    }
                }
            }
            """);
        // The manifest's file name carries an app id listed in the library's apps. Its installdir
        // becomes the last part of steamapps/common/installdir.
        LauncherCoreSupport.WriteFile(Path.Combine(library, "steamapps", "appmanifest_2358720.acf"), """
            "AppState"
            {
                "appid"		"2358720"
                "name"		"Black Myth: Wukong"
                "installdir"		"BlackMythWukong"
            }
            """);
        // The provider is built after the files exist and reads them when queried.
        var platforms = new ServiceCollection().AddStores().BuildServiceProvider()
            .GetRequiredService<IGameHostingPlatformManager>();

        Assert.Equal(Path.Combine(library, "steamapps", "common", "BlackMythWukong"),
            platforms.GetGameInstallFolder(Game.BlackMythWukongCoop));
        // Steam is the preferred platform when only its files hold the game.
        Assert.Equal(GameHostingPlatform.Steam, platforms.PreferredPlatform);

        // The same manager, with no rebuild, returns the override, which shows that settings are
        // read at lookup time.
        settings.Override(Game.BlackMythWukongCoop, "/games/Wukong");
        Assert.Equal("/games/Wukong", platforms.GetGameInstallFolder(Game.BlackMythWukongCoop));
    }

    [Fact]
    public void Epic_manifest_gives_the_install_folder_and_a_broken_manifest_is_skipped()
    {
        using var settings = new SettingsScope();
        using var work = new WorkingFolder();
        var manifests = @"C:\ProgramData\Epic\EpicGamesLauncher\Data\Manifests";
        // An item with none of the expected fields has to be skipped without stopping the read of
        // the valid manifest.
        LauncherCoreSupport.WriteFile(Path.Combine(manifests, "broken.item"), "{}");
        LauncherCoreSupport.WriteFile(Path.Combine(manifests, "3A7C.item"), """
            {
                "LaunchExecutable": "b1/Binaries/Win64/b1-Win64-Shipping.exe",
                "InstallLocation": "/games/Epic/BlackMythWukong",
                "CatalogNamespace": "ns",
                "CatalogItemId": "item",
                "AppName": "f53c5471fd0e47619e72b6d21a527abe"
            }
            """);
        var platforms = new ServiceCollection().AddStores().BuildServiceProvider()
            .GetRequiredService<IGameHostingPlatformManager>();

        // The folder comes from InstallLocation as written, whether or not that folder exists.
        Assert.Equal("/games/Epic/BlackMythWukong", platforms.GetGameInstallFolder(Game.BlackMythWukongPvp));
        Assert.Equal(GameHostingPlatform.EpicGames, platforms.PreferredPlatform);
    }
}
