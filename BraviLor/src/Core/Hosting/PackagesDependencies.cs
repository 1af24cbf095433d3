using BraviLor.Core.Types;

namespace BraviLor.Core.Hosting;

/// <summary>
/// A cached Thunderstore package version: the indexes of its dependencies in the service's lookup
/// list, and its metadata.
/// </summary>
internal record PackagesDependencies(int[] Deps, OnlineModMetadata Meta);
