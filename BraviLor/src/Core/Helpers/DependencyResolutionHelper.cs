using System.Runtime.CompilerServices;
using BraviLor.Core.Types;

namespace BraviLor.Core.Helpers;

public static class DependencyResolutionHelper
{
    /// <summary>
    /// Yields the packages and all their dependencies, each once, every package after the packages
    /// it depends on. The top-level packages themselves are yielded only when includeTopLevel is set.
    /// </summary>
    public static async IAsyncEnumerable<ModId> ResolveSortedDependencies(
        IEnumerable<ModId> topLevel,
        bool includeTopLevel,
        Func<ModId, CancellationToken, ValueTask<ModId[]>> getDeps,
        [EnumeratorCancellation] CancellationToken ct)
    {
        var topLevelList = topLevel.ToList();
        var topLevelSet = topLevelList.ToHashSet();
        var visited = new HashSet<ModId>();
        var sorted = new List<ModId>();

        async Task Visit(ModId id)
        {
            if (!visited.Add(id))
                return;

            foreach (var dep in await getDeps(id, ct))
                await Visit(dep);

            sorted.Add(id);
        }

        foreach (var id in topLevelList)
        {
            ct.ThrowIfCancellationRequested();
            await Visit(id);
        }

        foreach (var id in sorted)
        {
            if (includeTopLevel || !topLevelSet.Contains(id))
                yield return id;
        }
    }
}
