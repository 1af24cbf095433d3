using BraviLor.Core.Types;

namespace BraviLor.Core.Mods;

/// <summary>
/// The metadata of a mod installed in a profile, as the profile's manifest stores it.
/// </summary>
public class InstalledModMetadata : ModMetadata
{
}
