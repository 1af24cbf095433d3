// Uses the BraviLor library as a caller would: both mod-hosting services read their catalogues from the
// mod-site stand-in on this machine, run a query and resolve a package's dependencies.
using BraviLor.Core.Hosting;
using BraviLor.Core.Types;
using BraviLor.Infrastructure.Services.Thunderstore.Api;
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
