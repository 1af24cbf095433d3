/*
 * Keeps an in-memory copy of the sotf-mods.com catalogue. InitializeAsync reads every page of the
 * API's newest-first listing once, under a lock, and builds a dependency map from each mod's
 * comma-separated dependency field. Queries, tags, metadata and dependency resolution then use
 * only that copy, so before a successful initialization they return nothing or throw. The internal
 * classes mirror the API's JSON, and FetchModsAsync's case-sensitive deserialization matches their
 * lowercase property names.
 */
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using System.Text.Json;
using BraviLor.Core.Helpers;
using BraviLor.Core.Services;
using BraviLor.Core.Types;

namespace BraviLor.Core.Hosting;

internal class User
{
    public string name { get; set; }

    public string slug { get; set; }
}

internal class Count
{
    public int favorites { get; set; }
}

internal class Category
{
    public string name { get; set; }
}

/// <summary>
/// One catalogue entry as the listing endpoint returns it; createdAt and updatedAt stay text and
/// are parsed only when sorted or mapped.
/// </summary>
internal class Mod
{
    public string name { get; set; }

    public string shortDescription { get; set; }

    public string slug { get; set; }

    public User user { get; set; }

    public string mod_id { get; set; }

    public string latestVersion { get; set; }

    public string imageUrl { get; set; }
    
    public Count _count { get; set; }

    public int downloads { get; set; }

    public Category category { get; set; }

    public string createdAt { get; set; }

    public string updatedAt { get; set; }

    /// <summary>
    /// Comma-separated mod_id values, for example "a, b"; InitializeAsync keeps only the ids found
    /// in the fetched list.
    /// </summary>
    public string dependencies { get; set; }

    /// <summary>
    /// Pins the mod to latestVersion, so every dependency entry points at the newest version of
    /// that mod.
    /// </summary>
    public ModId ToModId()
    {
        return new ModId
        {
            VersionlessId = mod_id,
            Version = latestVersion
        };
    }
}

internal class RequestMeta
{
    public int pages { get; set; }

    public int limit { get; set; }

    public int next_page { get; set; }

    public int page { get; set; }

    public int prev_page { get; set; }

    public int total { get; set; }
}

internal class EndpointResponse
{
    public List<Mod> data { get; set; }

    public RequestMeta meta { get; set; }
}


public class SotfModsService : IModHostingService
{
    private HttpClient _httpClient;
    private const string Website = "https://sotf-mods.com";
    private const string ApiEndpoint = "https://api.sotf-mods.com/api";

    private readonly List<Mod> _mods;
    /// <summary>
    /// Maps each mod, keyed by its latest-version ModId, to the mods it depends on.
    /// </summary>
    private readonly Dictionary<ModId, ModId[]> _deps;

    /// <summary>
    /// Lets one initialization run at a time; a caller that waited then sees the filled list and
    /// returns.
    /// </summary>
    private readonly SemaphoreSlim _initLock;
    
    public SotfModsService(HttpClient httpClient)
    {
        _httpClient = httpClient;
        _mods = [];
        _deps = [];
        _initLock = new SemaphoreSlim(1);
    }

    public string DisplayName => "sotf-mods.com";

    public string WebpageUrl => Website;

    public async Task InitializeAsync(Action<string> progressCallback = null, CancellationToken ct = default)
    {
        // The wait sits outside the try, so a cancelled wait throws without releasing a lock it
        // never took.
        await _initLock.WaitAsync(ct);
        try
        {
            // Already loaded. If the API listed no mods at all, the list stays empty and the next
            // call fetches again.
            if (_mods.Count > 0) return;

            // Page 1 also reports the page count that drives the loop below.
            EndpointResponse response = await FetchModsAsync(page: 1, nsfw: false, ct: ct);
            _mods.AddRange(response.data);

            // Fetch rest
            if (response.meta.pages > 1)
            {
                // The bound is read from the latest response on each pass, so if the total page
                // count changes during the run, the loop follows it.
                for (int page = 2; page <= response.meta.pages; page++)
                {
                    progressCallback?.Invoke(
                        $"Fetching page {page} / {response.meta.pages}\n" +
                        $"Please be patient ...");
                    response = await FetchModsAsync(page: page, nsfw: false, ct: ct);
                    // A mod published meanwhile shifts the newest-first pages, so one already read may come again.
                    _mods.AddRange(response.data.ExceptBy(_mods.Select(m => m.mod_id), m => m.mod_id));
                }
            }

            // ToDictionary throws on a repeated key; the ExceptBy above keeps mod_id unique across
            // pages.
            var byModId = _mods.ToDictionary(m => m.mod_id, m => m);

            foreach (Mod mod in _mods)
            {
                ModId id = mod.ToModId();
                // Example: "a, ,b" splits into a and b; if b was not fetched it is dropped, which
                // leaves [a at its latestVersion].
                _deps[id] = mod.dependencies
                    .Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
                    .Where(x => !string.IsNullOrWhiteSpace(x))
                    .Where(byModId.ContainsKey)
                    .Select(d => byModId[d].ToModId())
                    .ToArray();
            }
        }
        catch
        {
            // A failed run keeps nothing, so the next one starts again from page 1.
            _mods.Clear();
            _deps.Clear();
            throw;
        }
        finally
        {
            // Also runs on the early return and on failure, so the next caller can enter.
            _initLock.Release();
        }
    }

    public IAsyncEnumerable<ModId> ResolveSortedDependencies(IEnumerable<ModId> topLevelPackages, bool includeTopLevel = true, CancellationToken ct = default)
    {
        // Reads the precomputed map, and an id missing from it counts as having no dependencies.
        // Example: A depends on B; with topLevel [A] and includeTopLevel false, only B is yielded.
        return DependencyResolutionHelper.ResolveSortedDependencies(topLevelPackages, includeTopLevel, (s, _) => _deps.TryGetValue(s, out var d) ? ValueTask.FromResult(d) : ValueTask.FromResult(Array.Empty<ModId>()), ct);
    }
    
    /// <summary>
    /// Calls the API every time and leaves the cached list unchanged; a failed HTTP status or a
    /// JSON null body throws.
    /// </summary>
    public async Task<ModId> FetchLatestPackageVersion(string modId, CancellationToken ct = default)
    {
        string url = $"{ApiEndpoint}/mods/{modId}";
        Mod mod = await _httpClient.GetFromJsonAsync<Mod>(url, ct);
        if (mod == null) throw new Exception($"Mod {modId} not found");

        return new ModId
        {
            VersionlessId = mod.mod_id,
            Version = mod.latestVersion,
        };
    }
    
    /// <summary>
    /// Takes author, name and links from the cached entry but the version from the argument. Throws
    /// when the mod is not cached, including before initialization.
    /// </summary>
    public ModMetadata GetModMetadata(ModId mod)
    {
        Mod m = _mods.Find(m => m.mod_id == mod.VersionlessId);
        if (m == null) throw new Exception($"Mod {mod.VersionlessId} not found");

        return new ModMetadata
        {
            platform_id = mod.VersionlessId,
            versionless_id = mod.VersionlessId,
            author = m.user.name,
            name = m.name,
            description = m.shortDescription,
            version = mod.Version,
            downloadLink = $"{Website}/mods/{m.user.slug}/{m.slug}/download/{mod.Version}",
            viewLink = $"{Website}/mods/{m.user.slug}/{m.slug}",
            logoLink = m.imageUrl,
        };
    }
    
    /// <summary>
    /// Parses with the current culture and throws FormatException on text it cannot read; in the
    /// sorts it runs for both sides of every comparison.
    /// </summary>
    private static DateTime ParseDate(string date)
    {
        return DateTime.Parse(date);
    }
    
    /// <summary>
    /// Works synchronously on the cached list, matching names case-insensitively; a null or empty
    /// category list means no category filter.
    /// </summary>
    public Task<PagedQueryResult<OnlineModMetadata>> QueryAsync(ModQuery query, CancellationToken ct = default)
    {
        var view = _mods
            .Where(m => string.IsNullOrWhiteSpace(query.Text) || m.name.Contains(query.Text, StringComparison.OrdinalIgnoreCase))
            .Where(m => query.IncludeCategories == null ||
                        query.IncludeCategories.Length == 0 ||
                        query.IncludeCategories.Any(x => x == m.category.name))
            .ToList();

        // Sorting
        if (query.SortBy != null)
        {
            // Without SortBy, the fetched order stays, which is the API's newest-first order.
            switch (query.SortBy.Value)
            {
                case ModSortByQuery.Name:
                    // Descending negates the comparison. List.Sort is not stable, so mods with
                    // equal keys may come in any order.
                    if (query.Descending) view.Sort((x, y) => -string.Compare(x.name, y.name, StringComparison.OrdinalIgnoreCase));
                    else view.Sort((x, y) => string.Compare(x.name, y.name, StringComparison.OrdinalIgnoreCase));
                    break;

                case ModSortByQuery.Author:
                    if (query.Descending) view.Sort((x, y) => string.Compare(y.user.name, x.user.name, StringComparison.OrdinalIgnoreCase));
                    else view.Sort((x, y) => string.Compare(x.user.name, y.user.name, StringComparison.OrdinalIgnoreCase));
                    break;

                case ModSortByQuery.Downloads:
                    if (query.Descending) view.Sort((x, y) => y.downloads.CompareTo(x.downloads));
                    else view.Sort((x, y) => x.downloads.CompareTo(y.downloads));
                    break;

                case ModSortByQuery.Rating:
                    if (query.Descending) view.Sort((x, y) => y._count.favorites.CompareTo(x._count.favorites));
                    else view.Sort((x, y) => x._count.favorites.CompareTo(y._count.favorites));
                    break;

                case ModSortByQuery.Created:
                    if (query.Descending) view.Sort((x, y) => ParseDate(y.createdAt).CompareTo(ParseDate(x.createdAt)));
                    else view.Sort((x, y) => ParseDate(x.createdAt).CompareTo(ParseDate(y.createdAt)));
                    break;

                case ModSortByQuery.LastUpdated:
                    if (query.Descending) view.Sort((x, y) => ParseDate(y.updatedAt).CompareTo(ParseDate(x.updatedAt)));
                    else view.Sort((x, y) => ParseDate(x.updatedAt).CompareTo(ParseDate(y.updatedAt)));
                    break;
                
                default: throw new ArgumentOutOfRangeException();
            }
        }


        // Pagination
        List<OnlineModMetadata> paginated = view
            .Skip(query.Offset)
            .Take(query.Limit)
            .Select(m =>
            {
                DateTime updatedAt = ParseDate(m.updatedAt);
                return new OnlineModMetadata
                {
                    platform_id = m.mod_id,
                    versionless_id = m.mod_id,
                    author = m.user.name,
                    name = m.name,
                    description = m.shortDescription,
                    version = m.latestVersion,
                    downloadLink = $"{Website}/mods/{m.user.slug}/{m.slug}/download/{m.latestVersion}",
                    viewLink = $"{Website}/mods/{m.user.slug}/{m.slug}",
                    downloads = m.downloads,
                    created = updatedAt, // Unavailable, approximate with updatedAt
                    lastUpdated = updatedAt,
                    rating = new UpvoteCountModRating(m._count.favorites),
                    tags = [m.category.name],
                    logoLink = m.imageUrl,
                };
            }).ToList();
        
        // The total is the filtered count before paging: 45 matches with Offset 40 and Limit 20
        // return 5 items and a total of 45.
        return Task.FromResult(new PagedQueryResult<OnlineModMetadata>(paginated, view.Count));
    }

    public IEnumerable<string> GetAllTags()
    {
        return _mods.Select(m => m.category.name).Distinct();
    }

    /// <summary>
    /// Deserializes with default options, so field names must match the properties above exactly;
    /// GetStringAsync throws on a failed HTTP status.
    /// </summary>
    private async Task<EndpointResponse> FetchModsAsync(int page, bool nsfw, CancellationToken ct = default)
    {
        string url = $"{ApiEndpoint}/mods?page={page}&nsfw={nsfw}&orderby=newest";
        string responseBody = await _httpClient.GetStringAsync(url, ct);
        return JsonSerializer.Deserialize<EndpointResponse>(responseBody);
    }

}
