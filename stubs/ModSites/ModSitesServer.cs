// Stand-in for the two mod-hosting sites that part 003 calls: Thunderstore (the v1 package list of a
// community and the experimental package and package-version reads) and sotf-mods (the paged mod list
// and the single mod read). It is a real HTTP server on 127.0.0.1 that answers from the JSON files in
// data/: data/thunderstore/<community>.json holds a community's v1 package list, and
// data/sotf-mods/mods.json holds the mods of sotf-mods.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace ModSites;

public sealed class ModSitesServer : IAsyncDisposable
{
    private const int SotfPageSize = 2;

    private readonly WebApplication _app;
    private readonly Dictionary<string, JsonArray> _communities;
    private readonly JsonArray _sotfMods;

    private ModSitesServer(WebApplication app, string dataDirectory)
    {
        _app = app;
        _communities = Directory.GetFiles(Path.Combine(dataDirectory, "thunderstore"), "*.json")
            .ToDictionary(f => Path.GetFileNameWithoutExtension(f), f => JsonNode.Parse(File.ReadAllText(f))!.AsArray());
        _sotfMods = JsonNode.Parse(File.ReadAllText(Path.Combine(dataDirectory, "sotf-mods", "mods.json")))!.AsArray();

        app.MapGet("/c/{community}/api/v1/package", (string community) =>
            _communities.TryGetValue(community, out var packages) ? Results.Json(packages) : Results.NotFound());
        app.MapGet("/api/experimental/package/{ns}/{name}", (string ns, string name) =>
            ReadPackage(ns, name) is { } package ? Results.Json(package) : Results.NotFound());
        app.MapGet("/api/experimental/package/{ns}/{name}/{version}", (string ns, string name, string version) =>
            ReadPackageVersion(ns, name, version) is { } packageVersion ? Results.Json(packageVersion) : Results.NotFound());
        app.MapGet("/api/mods", (int page, bool nsfw, string orderby) => Results.Json(ListMods(page, nsfw, orderby)));
        app.MapGet("/api/mods/{modId}", (string modId) =>
            _sotfMods.FirstOrDefault(m => (string?)m!["mod_id"] == modId) is { } mod ? Results.Json(mod) : Results.NotFound());
    }

    /// <summary>
    /// The server's base address, http://127.0.0.1:port.
    /// </summary>
    public Uri Address => new(_app.Urls.First());

    /// <summary>
    /// Starts the server on 127.0.0.1 (port 0: any free port) with the data files in dataDirectory,
    /// by default the ones copied beside the program.
    /// </summary>
    public static async Task<ModSitesServer> StartAsync(string? dataDirectory = null, int port = 0)
    {
        var builder = WebApplication.CreateSlimBuilder();
        builder.Logging.ClearProviders();
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        var server = new ModSitesServer(builder.Build(), dataDirectory ?? Path.Combine(AppContext.BaseDirectory, "ModSitesData"));
        await server._app.StartAsync();
        return server;
    }

    /// <summary>
    /// An HttpClient whose requests to the two sites go to this server.
    /// </summary>
    public HttpClient CreateHttpClient() => new(new ModSitesRedirectHandler(Address));

    public ValueTask DisposeAsync() => _app.DisposeAsync();

    private IEnumerable<(string Community, JsonNode Package)> FindPackage(string ns, string name) =>
        _communities.SelectMany(c => c.Value
            .Where(p => (string?)p!["owner"] == ns && (string?)p["name"] == name)
            .Select(p => (c.Key, p!)));

    private JsonObject? ReadPackage(string ns, string name)
    {
        var listings = FindPackage(ns, name).ToList();
        if (listings.Count == 0)
            return null;

        var package = listings[0].Package;
        var versions = package["versions"]!.AsArray();
        var latest = versions.MaxBy(v => DateTimeOffset.Parse((string)v!["date_created"]!))!;
        return new JsonObject
        {
            ["namespace"] = ns,
            ["name"] = name,
            ["full_name"] = package["full_name"]?.DeepClone(),
            ["owner"] = package["owner"]?.DeepClone(),
            ["package_url"] = package["package_url"]?.DeepClone(),
            ["date_created"] = package["date_created"]?.DeepClone(),
            ["date_updated"] = package["date_updated"]?.DeepClone(),
            ["rating_score"] = package["rating_score"]?.DeepClone(),
            ["is_pinned"] = package["is_pinned"]?.DeepClone(),
            ["is_deprecated"] = package["is_deprecated"]?.DeepClone(),
            ["total_downloads"] = versions.Sum(v => (int)v!["downloads"]!),
            ["latest"] = WithNamespace(latest, ns),
            ["community_listings"] = new JsonArray(listings.Select(l => (JsonNode)new JsonObject
            {
                ["has_nsfw_content"] = l.Package["has_nsfw_content"]?.DeepClone(),
                ["categories"] = l.Package["categories"]?.DeepClone(),
                ["community"] = l.Community,
                ["review_status"] = "approved",
            }).ToArray()),
        };
    }

    private JsonObject? ReadPackageVersion(string ns, string name, string version) =>
        FindPackage(ns, name)
            .SelectMany(l => l.Package["versions"]!.AsArray())
            .FirstOrDefault(v => (string?)v!["version_number"] == version) is { } found
            ? WithNamespace(found, ns)
            : null;

    private static JsonObject WithNamespace(JsonNode version, string ns)
    {
        var copy = version.DeepClone().AsObject();
        copy["namespace"] = ns;
        return copy;
    }

    /// <summary>
    /// One page of the mod list: nsfw=False leaves out the mods marked nsfw, orderby=newest puts the
    /// latest created first.
    /// </summary>
    private JsonObject ListMods(int page, bool nsfw, string orderby)
    {
        var mods = _sotfMods.Where(m => nsfw || !((bool?)m!["nsfw"] ?? false)).ToList();
        if (orderby == "newest")
            mods = mods.OrderByDescending(m => DateTimeOffset.Parse((string)m!["createdAt"]!)).ToList();

        var pages = (mods.Count + SotfPageSize - 1) / SotfPageSize;
        return new JsonObject
        {
            ["data"] = new JsonArray(mods.Skip((page - 1) * SotfPageSize).Take(SotfPageSize).Select(m => m!.DeepClone()).ToArray()),
            ["meta"] = new JsonObject
            {
                ["pages"] = pages,
                ["limit"] = SotfPageSize,
                ["next_page"] = page < pages ? page + 1 : 0,
                ["page"] = page,
                ["prev_page"] = page > 1 ? page - 1 : 0,
                ["total"] = mods.Count,
            },
        };
    }
}
