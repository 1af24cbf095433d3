/*
 * Stores per-game mod profiles on disk, each as a directory under the persistent storage root's
 * local_profiles folder holding a manifest.json and a profile installation folder. Creating a
 * profile writes a fresh manifest with the game's hosting and loader and no mods. Later mod
 * updates read, replace and rewrite that manifest. Launching runs the installation pipeline into
 * the profile folder and then starts the game from it.
 */
using System.Text.Json;
using BraviLor.Core.Mods;
using BraviLor.Core.Types;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Installers.Manager;
using BraviLor.Launcher.Core.Launchers;

namespace BraviLor.Launcher.ModManager;

public class ProfileManager : IProfileManager
{
    /// <summary>
    /// Read once at construction. Its DirName scopes every profile path, and its Game, ModHosting
    /// and ModLoader values are copied into new manifests.
    /// </summary>
    private readonly GameInfo _gameInfo;
    private readonly IProfileInstallationPipeline _installationPipeline;
    private readonly IGameLauncher _gameLauncher;

    public ProfileManager(Game game, IProfileInstallationPipeline installationPipeline, IGameLauncher gameLauncher)
    {
        _gameInfo = game.GetInfo();
        _installationPipeline = installationPipeline;
        _gameLauncher = gameLauncher;
        
        // Ensures the per-game profiles root exists so that enumerating Profiles does not fail on
        // first use; CreateDirectory does nothing if the directory is already there.
        Directory.CreateDirectory(GetGameProfilesPath());
    }

    /// <summary>
    /// Lists the immediate subdirectory names of the game's profiles root in sorted order; a
    /// directory counts as a profile here whether or not it holds a manifest.
    /// </summary>
    public IEnumerable<string> Profiles =>
        Directory.EnumerateDirectories(GetGameProfilesPath(), "*", SearchOption.TopDirectoryOnly)
            .Select(Path.GetFileName)
            .Order()!;

    private string GetGameProfilesPath()
    {
        return Path.Combine(StorageHelper.GetPersistentStoragePath(), "local_profiles", _gameInfo.DirName);
    }

    public string GetProfilePath(string name)
    {
        return Path.Combine(GetGameProfilesPath(), name);
    }
    
    private string GetManifestPath(string name)
    {
        return Path.Combine(GetProfilePath(name), "manifest.json");
    }

    private string GetProfileInstallationPath(string name)
    {
        return Path.Combine(GetProfilePath(name), "profile");
    }

    public bool ProfileExists(string name)
    {
        return Directory.Exists(GetProfilePath(name));
    }

    public void CreateProfile(string name)
    {
        // Existence is judged by the directory alone, so a leftover folder without a manifest
        // still blocks creation under that name.
        if (ProfileExists(name))
            throw new Exception($"Profile \"{name}\" already exists");
        
        Directory.CreateDirectory(GetProfilePath(name));

        ProfileManifest profileManifest = new ProfileManifest()
        {
            Name = name,
            Game = _gameInfo.Game,
            ModHosting = _gameInfo.ModHosting,
            ModLoader = _gameInfo.ModLoader,
            Mods = new Dictionary<string, InstalledModMetadata>()
        };
        
        WriteProfileManifest(name, profileManifest);
    }

    public void DeleteProfile(string name)
    {
        if (!ProfileExists(name))
            throw new Exception($"Profile \"{name}\" does not exist");
        
        // The recursive delete removes the manifest and any installed files together.
        Directory.Delete(GetProfilePath(name), true);

    }

    public void UpdateProfileMods(string name, Dictionary<string, InstalledModMetadata> mods)
    {
        // Throws if the manifest file is missing; the given dictionary replaces the recorded mods
        // wholesale rather than merging with them.
        var manifest = GetProfileManifest(name);
        manifest.Mods = mods;
        
        WriteProfileManifest(name, manifest);
    }




    [Obsolete("Update ProfileInstallationOptions use")]
    public async Task LaunchProfileAsync(string name, CancellationToken ct = default)
    {
        var profilePath = GetProfileInstallationPath(name);
        var profileManifest = GetProfileManifest(name);

        var modManifests = profileManifest.Mods.Values.Cast<ModMetadata>().ToList();

        var installationOptions = new ProfileInstallationOptions
        {
            ProfileFolder = profilePath,
            LoaderVersion = "",
            ModVersion = "",
            OnLoaderProgress = null,
            OnModProgress = null
        };

        // Installation must finish before launch, since the game is started from the same profile
        // folder the pipeline writes into.
        await _installationPipeline.InstallAsync(_gameInfo, installationOptions, ct);
        await _gameLauncher.LaunchGameProfileAsync(_gameInfo, profilePath, ct);
    }
    
    
    public ProfileManifest GetProfileManifest(string name)
    {
        var manifest = ReadProfileManifest(name);
        // A profile directory without manifest.json is reported as not existing here, even though
        // ProfileExists would return true for it.
        if (manifest == null)
            throw new Exception($"Profile \"{name}\" does not exist");
        
        return manifest;
    }

    private ProfileManifest? ReadProfileManifest(string name)
    {
        var manifestPath = GetManifestPath(name);

        if (!File.Exists(manifestPath))
            return null;
        
        return ProfileManifest.Deserialize(name, manifestPath);
    }

    private void WriteProfileManifest(string name, ProfileManifest manifest)
    {
        manifest.Serialize(GetManifestPath(name));
    }
}
