// Uses the BraviLor library as a caller would: both mod-hosting services read their catalogues from the
// mod-site stand-in on this machine, run a query and resolve a package's dependencies. Then part 006
// keeps a local mod profile: created, listed, read back with its mods and deleted.
using BraviLor.Core.Hosting;
using BraviLor.Core.Mods;
using BraviLor.Core.Types;
using BraviLor.Infrastructure.Services.Thunderstore.Api;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.ModManager;
using Microsoft.Extensions.Logging.Abstractions;
using ModSites;

await using var sites = await ModSitesServer.StartAsync();
using var http = sites.CreateHttpClient();

IModHostingService[] services =
[
    new ThunderstoreService("wukong", new ThunderstoreApi(http), http, NullLogger<ThunderstoreService>.Instance),
    new SotfModsService(http),
];
string[] packages = ["Sand-CoopTweaks", "1005"];

foreach (var (service, package) in services.Zip(packages))
{
    await service.InitializeAsync(Console.WriteLine);
    Console.WriteLine($"== {service.DisplayName} ({service.WebpageUrl}), tags: {string.Join(", ", service.GetAllTags())}");

    var result = await service.QueryAsync(new ModQuery { SortBy = ModSortByQuery.Downloads, Descending = true, Limit = 3 });
    Console.WriteLine($"Most downloaded, {result.Page.Count} of {result.TotalResults}:");
    foreach (var mod in result.Page)
        Console.WriteLine($"  {mod.name} {mod.version} by {mod.author}: {mod.downloads} downloads, [{string.Join(", ", mod.tags)}]");

    var latest = await service.FetchLatestPackageVersion(package);
    Console.WriteLine($"Install order for {service.GetModMetadata(latest).name} {latest.Version}:");
    await foreach (var id in service.ResolveSortedDependencies([latest]))
        Console.WriteLine($"  {id.VersionlessId} {id.Version}");
}

// Keeping profiles needs neither the install pipeline nor the game launcher.
var profiles = new ProfileManager(Game.BlackMythWukongCoop, null!, null!);
if (profiles.ProfileExists("Example")) profiles.DeleteProfile("Example");
profiles.CreateProfile("Example");
profiles.UpdateProfileMods("Example", new() { ["Sand-CoopTweaks"] = new InstalledModMetadata { versionless_id = "Sand-CoopTweaks", name = "CoopTweaks", version = "1.0.0" } });
Console.WriteLine($"== Profiles: {string.Join(", ", profiles.Profiles)}");
foreach (var mod in profiles.GetProfileManifest("Example").Mods.Values)
    Console.WriteLine($"  Example has {mod.name} {mod.version}");
profiles.DeleteProfile("Example");
