/*
 * Declares operations for listing, creating, deleting and launching named mod profiles, and for
 * reading or replacing the mods recorded in a profile's manifest.
 */
using BraviLor.Core.Mods;

namespace BraviLor.Launcher.ModManager;

public interface IProfileManager
{
    IEnumerable<string> Profiles { get; }
    bool ProfileExists(string name);
    void CreateProfile(string name);
    void DeleteProfile(string name);
    string GetProfilePath(string name);
    ProfileManifest GetProfileManifest(string name);
    void UpdateProfileMods(string name, Dictionary<string, InstalledModMetadata> mods);
    Task LaunchProfileAsync(string name, CancellationToken ct = default);
}
