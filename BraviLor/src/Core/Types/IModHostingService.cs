namespace BraviLor.Core.Types;

/// <summary>
/// A mod-hosting site: its catalogue, the queries over it and the dependencies of its packages.
/// </summary>
public interface IModHostingService
{
    string DisplayName { get; }

    string WebpageUrl { get; }

    Task InitializeAsync(Action<string>? progressCallback = null, CancellationToken ct = default);

    IAsyncEnumerable<ModId> ResolveSortedDependencies(IEnumerable<ModId> topLevelPackages, bool includeTopLevel = true, CancellationToken ct = default);

    Task<ModId> FetchLatestPackageVersion(string modId, CancellationToken ct = default);

    ModMetadata GetModMetadata(ModId mod);

    Task<PagedQueryResult<OnlineModMetadata>> QueryAsync(ModQuery query, CancellationToken ct = default);

    IEnumerable<string> GetAllTags();
}
