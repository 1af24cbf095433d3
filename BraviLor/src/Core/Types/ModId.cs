namespace BraviLor.Core.Types;

/// <summary>
/// One version of a mod on a hosting site. A record, so equal ids are equal dictionary keys.
/// </summary>
public record ModId
{
    public required string VersionlessId { get; init; }

    public required string Version { get; init; }
}
