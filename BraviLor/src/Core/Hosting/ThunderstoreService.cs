/*
 * Serves mod listings, metadata and dependency graphs for one Thunderstore community.
 * InitializeAsync streams the full package list once and registers every version in a shared
 * index. Each version's metadata and dependency indices go into a cache of lazily evaluated tasks.
 * Versions missing from that cache are fetched on demand through the API client and then cached
 * the same way. Dependency resolution, metadata lookup, search and tag listing all read that
 * cache. _package2Ix and _depLookup together give each package version one stable integer index.
 */
using System.Collections.Concurrent;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using BraviLor.Core.Helpers;
using BraviLor.Core.Types;
using BraviLor.Infrastructure.Services.GameBanana;
using BraviLor.Infrastructure.Services.GameBanana.Api;
using BraviLor.Infrastructure.Services.Thunderstore.Api;
using Microsoft.Extensions.Logging;
using static BraviLor.Core.GlobalSingletons;

namespace BraviLor.Core.Hosting;

public class ThunderstoreService : IModHostingService
{
    private string _communityName;
    private ThunderstoreApi _api;
    private HttpClient _httpClient;
    private ILogger<ThunderstoreService> _logger;
    
    /// <summary>
    /// Cached results keyed by package index. Lazy wrapping means only the entry that wins GetOrAdd
    /// ever runs its factory, so concurrent lookups of one key share a single fetch.
    /// </summary>
    private readonly ConcurrentDictionary<int, Lazy<Task<PackagesDependencies>>> _cache = new();
    /// <summary>
    /// Maps an index back to its ModId; an index is the position at which GetOrAddPackage appended
    /// the id.
    /// </summary>
    private readonly List<ModId> _depLookup = [];
    /// <summary>
    /// Maps "VersionlessId-Version" (for example "Owner-Name-1.0.0") to an index. Dependency
    /// strings from Thunderstore are looked up here directly, so they must use the same form.
    /// </summary>
    private readonly ConcurrentDictionary<string, int> _package2Ix = [];
    private readonly Lock _lock = new ();
    /// <summary>
    /// Set only after the whole package stream has been read, so a failed or cancelled load leaves
    /// it false and a later call loads again.
    /// </summary>
    private bool _initialized;

    public ThunderstoreService(string communityName, ThunderstoreApi api, HttpClient httpClient, ILogger<ThunderstoreService> logger)
    {
        _communityName = communityName;
        _api = api;
        _httpClient = httpClient;
        _logger = logger;
    }

    public string DisplayName => "Thunderstore";
    public string WebpageUrl => $"https://thunderstore.io/c/{_communityName}/";
    
    public async Task InitializeAsync(Action<string>? progressCallback = null, CancellationToken ct = default)
    {
        if (_initialized)
            return;
        
        progressCallback?.Invoke("Fetching Thunderstore packages");
        
        var url = $"https://thunderstore.io/c/{_communityName}/api/v1/package/";
        // ResponseHeadersRead together with the async enumerable lets packages be processed as the
        // JSON array arrives rather than after buffering the whole body.
        using var response = await _httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, ct);
        response.EnsureSuccessStatusCode();

        await using var stream = await response.Content.ReadAsStreamAsync(ct);

        await foreach (var pkg in System.Text.Json.JsonSerializer.DeserializeAsyncEnumerable<PackageListing>(stream, cancellationToken: ct))
        {
            if (pkg?.Versions is null)
                continue;
                
            // Downloads of all versions are summed, so every version entry of a package reports
            // the package-wide total.
            var totalDownloads = pkg.Versions.Sum(x => x.Downloads) ?? 0;
            foreach (var version in pkg.Versions)
            {
                var id = new ModId { VersionlessId = $"{pkg.Owner}-{pkg.Name}", Version = version.Version_number };
                var key = GetOrAddPackage(id);
                    
                var viewLink = $"https://thunderstore.io/c/{_communityName}/p/{pkg.Owner}/{pkg.Name}/";

                var meta = new OnlineModMetadata
                {
                    platform_id = version.Full_name,
                    versionless_id = $"{pkg.Owner}-{pkg.Name}",
                    author = pkg.Owner,
                    name = pkg.Name,
                    version = version.Version_number,
                    downloadLink = version.Download_url,
                    viewLink = viewLink,
                    description = version.Description,
                    downloads = totalDownloads,
                    created = DateTime.Parse(pkg.Date_created),
                    lastUpdated = DateTime.Parse(pkg.Date_updated),
                    logoLink = version.Icon.ToString(),
                    rating = new UpvoteCountModRating(pkg.Rating_score),
                    tags = pkg.Categories.ToList(),
                };

                // Dependency strings are resolved only when the entry is first read, not during
                // the loop. This means a dependency listed later in the stream still maps to an
                // index. Dependencies that were never registered are silently dropped.
                var entry = new Lazy<Task<PackagesDependencies>>(() => Task.FromResult(new PackagesDependencies(version.Dependencies
                    .SelectMany(x => _package2Ix.TryGetValue(x, out var ix) ? new[] { ix } : [])
                    .ToArray(), meta)));

                // TryAdd keeps any entry already present, so a duplicate version in the stream
                // does not overwrite the first one.
                _cache.TryAdd(key, entry);
            }
        }

        _initialized = true;
    }
    
    private int GetOrAddPackage(ModId modId)
    {
        // Fast path without the lock; the lock and the second lookup keep two threads from
        // assigning different indices to the same key.
        var key = $"{modId.VersionlessId}-{modId.Version}";
        if (_package2Ix.TryGetValue(key, out var ix))
            return ix;
        
        using (_lock.EnterScope())
        {
            if (_package2Ix.TryGetValue(key, out ix))
                return ix;
        
            // The index is assigned before _package2Ix is written, so a reader that finds the key
            // can always find the matching _depLookup slot.
            ix = _depLookup.Count;
            _depLookup.Add(modId);
            _package2Ix[key] = ix;
        }
        
        return ix;
    }
    
    private async ValueTask<ModId[]> GetPackageDeps(ModId packageId, CancellationToken ct = default)
    {
        var ix = GetOrAddPackage(packageId);
        
        // Registers the id first so an uncached package still gets an index. The stored fetch runs
        // at most once per entry.
        var entry = _cache.GetOrAdd(ix, _ => new Lazy<Task<PackagesDependencies>>(() => FetchPackageData(packageId, ct)));
        PackagesDependencies data;
        try
        {
            data = await entry.Value;
        }
        catch
        {
            // A failed or cancelled fetch is not kept, so the next lookup fetches again.
            _cache.TryRemove(new KeyValuePair<int, Lazy<Task<PackagesDependencies>>>(ix, entry));
            throw;
        }
        // Turns stored dependency indices back into ModIds, which is the form
        // DependencyResolutionHelper expects from this callback.
        return data.Deps.Select(ix => _depLookup[ix]).ToArray();
    }
    
    private async Task<PackagesDependencies> FetchPackageData(ModId id, CancellationToken ct = default)
    {
        _logger.LogWarning("Package {Package} missing from cache, fetching from Thunderstore", id);
        // VersionlessId is "Owner-Name", so parts[0] is the owner and parts[1] the name. The API
        // calls take name first, then owner.
        var parts = id.VersionlessId.Split('-');
        var packageInfo = await _api.Experimental_package_readAsync(parts[1], parts[0], ct);
        var version = await _api.Experimental_package_version_readAsync(parts[1], parts[0], id.Version, ct);
        
        if (version == null)
            throw new Exception($"Package {id} not found on Thunderstore");

        var meta = GetMetadataFromResponse(id, packageInfo, version);
        // Only dependencies already present in the index are kept, the same as in the bulk load.
        var deps = version.Dependencies.SelectMany(x => _package2Ix.TryGetValue(x, out var ix) ? new[] { ix } : []);
        
        return new PackagesDependencies(deps.ToArray(), meta);
    }

    /// <summary>
    /// Builds metadata from the per-package API responses. Unlike the bulk path, downloads here are
    /// this version's count only. Tags come from the listing for this community, or are empty if
    /// there is none.
    /// </summary>
    private OnlineModMetadata GetMetadataFromResponse(ModId id, PackageExperimental packageInfo, PackageVersionExperimental versionInfo)
    {
        var parts = id.VersionlessId.Split('-');
        var viewLink = $"https://thunderstore.io/c/{_communityName}/p/{parts[0]}/{parts[1]}/";
        
        return new OnlineModMetadata
        {
            platform_id = versionInfo.Full_name,
            versionless_id = id.VersionlessId,
            author = packageInfo.Owner,
            name = packageInfo.Name,
            version = id.Version,
            downloadLink = versionInfo.Download_url,
            viewLink = viewLink,
            description = versionInfo.Description,
            downloads = versionInfo.Downloads ?? 0,
            created = packageInfo.Date_created!.Value.DateTime,
            lastUpdated = packageInfo.Date_updated!.Value.DateTime,
            logoLink = versionInfo.Icon.ToString(),
            rating = new UpvoteCountModRating(packageInfo.Rating_score),
            tags = packageInfo.Community_listings.FirstOrDefault(x => x.Community == _communityName)?.Categories.ToList() ?? [],
        };
    }
    
    /// <summary>
    /// Delegates the graph walk and ordering to DependencyResolutionHelper, with GetPackageDeps as
    /// the per-package lookup. Any id whose VersionlessId contains "BepInExPack" (case-sensitive)
    /// is left out of the result.
    /// </summary>
    public async IAsyncEnumerable<ModId> ResolveSortedDependencies(IEnumerable<ModId> topLevelPackages, bool includeTopLevel, [EnumeratorCancellation] CancellationToken ct)
    {
        await foreach (var s in DependencyResolutionHelper.ResolveSortedDependencies(topLevelPackages, includeTopLevel, GetPackageDeps, ct))
        {
            if (s.VersionlessId.Contains("BepInExPack")) continue;
            yield return s;
        }
    }

    /// <summary>
    /// Asks the API for the package's latest version and caches that version's metadata and
    /// dependencies if no entry exists yet. The returned id uses the namespace reported by the API,
    /// not the input text.
    /// </summary>
    public async Task<ModId> FetchLatestPackageVersion(string modId, CancellationToken ct = default)
    {
        var parts = modId.Split('-');
        var packageInfo = await _api.Experimental_package_readAsync(parts[1], parts[0], ct);
        var versionInfo = packageInfo?.Latest;
        
        if (versionInfo == null)
            throw new Exception($"Package {modId} not found on Thunderstore");
        
        var id = new ModId { VersionlessId = $"{packageInfo.Namespace}-{packageInfo.Name}", Version = versionInfo.Version_number };
        var key = GetOrAddPackage(id);
        if (!_cache.ContainsKey(key))
        {
            var meta = GetMetadataFromResponse(id, packageInfo, versionInfo);
            var deps = versionInfo.Dependencies.SelectMany(x => _package2Ix.TryGetValue(x, out var ix) ? new[] { ix } : []).ToArray();
            var entry = new PackagesDependencies(deps, meta);
            
            _cache.TryAdd(key, new(() => Task.FromResult(entry)));
        }
        
        return id;
    }

    public ModMetadata GetModMetadata(ModId mod)
    {
        // Synchronous counterpart of GetPackageDeps. It blocks on the cached task, and an uncached
        // id triggers a fetch without cancellation. A failing entry is removed so a later call
        // retries, and the error is rethrown.
        var ix = GetOrAddPackage(mod);
        var entry = _cache.GetOrAdd(ix, _ => new Lazy<Task<PackagesDependencies>>(() => FetchPackageData(mod)));
        try
        {
            return entry.Value.Result.Meta;
        }
        catch
        {
            _cache.TryRemove(new KeyValuePair<int, Lazy<Task<PackagesDependencies>>>(ix, entry));
            throw;
        }
    }

    public Task<PagedQueryResult<OnlineModMetadata>> QueryAsync(ModQuery query, CancellationToken ct = default)
    {
        var search = !string.IsNullOrWhiteSpace(query.Text);
        var categories = query.IncludeCategories?.Length > 0;

        // Searches only what is in the cache. Reading each Lazy's Result blocks on, and may start,
        // any fetch that has not yet completed.
        IEnumerable<OnlineModMetadata> res = _cache.Values.Select(x => x.Value.Result.Meta);

        if (search)
            res = res.Where(x => x.name.Contains(query.Text, StringComparison.OrdinalIgnoreCase));
        
        if (categories)
            res = res.Where(x => x.tags.Intersect(query.IncludeCategories).Any());
        
        // Keeps one entry per package, namely its highest version. Comparing as Version picks
        // 1.10.0 over 1.9.0, where plain string order would pick 1.9.0. Version strings must
        // therefore parse as System.Version.
        res = res.GroupBy(x => x.versionless_id).Select(x => x.OrderByDescending(y => Version.Parse(y.version)).First());
        
        // With no SortBy, results keep their grouping order; an unrecognised sort value throws.
        if (query.SortBy != null)
            res = query.SortBy switch
            {
                ModSortByQuery.Name => query.Descending
                    ? res.OrderByDescending(x => x.name)
                    : res.OrderBy(x => x.name), 
                ModSortByQuery.Author => query.Descending
                    ? res.OrderByDescending(x => x.author)
                    : res.OrderBy(x => x.author),
                ModSortByQuery.Downloads => query.Descending
                    ? res.OrderByDescending(x => x.downloads)
                    : res.OrderBy(x => x.downloads),
                ModSortByQuery.Rating => query.Descending
                    ? res.OrderByDescending(x => x.rating)
                    : res.OrderBy(x => x.rating),
                ModSortByQuery.LastUpdated => query.Descending
                    ? res.OrderByDescending(x => x.lastUpdated)
                    : res.OrderBy(x => x.lastUpdated),
                _ => throw new ArgumentOutOfRangeException()
            };
        
        // The r2modman and BepInExPack exclusions run before paging, so the total count and the
        // page contents agree.
        var filtered = res.Where(x => x.name != "r2modman" && !x.name.Contains("bepinexpack", StringComparison.InvariantCultureIgnoreCase)).ToList();
        
        // Offset and Limit page the filtered list, while the count is of all matches, before
        // paging.
        return Task.FromResult(new PagedQueryResult<OnlineModMetadata>(
            filtered.Skip(query.Offset).Take(query.Limit).ToList(),
            filtered.Count
        ));
    }

    public IEnumerable<string> GetAllTags()
    {
        // Distinct tags across every cached version. Like QueryAsync, it blocks on each entry's
        // task.
        return _cache.Values.Select(x => x.Value.Result.Meta.tags).SelectMany(x => x).Distinct();
    }

}
