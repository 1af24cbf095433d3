/*
 * Creates, lists, reads back and deletes a Wukong PvP profile, and checks that creating the same
 * profile twice throws. The manager is built without its other two dependencies.
 */
using BraviLor.Core.Mods;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.ModManager;

namespace BraviLor.Tests.LauncherCore;

public class ProfileManagerTests
{
    // Neither the install pipeline nor the launcher takes part in keeping profiles.
    private readonly ProfileManager _profiles = new(Game.BlackMythWukongPvp, null!, null!);
    /// <summary>
    /// A name unique per test instance keeps these profiles from colliding with existing ones or
    /// with each other.
    /// </summary>
    private readonly string _name = "test-" + Guid.NewGuid().ToString("N");

    [Fact]
    public void Profile_is_created_listed_read_back_with_its_mods_and_deleted()
    {
        _profiles.CreateProfile(_name);
        _profiles.UpdateProfileMods(_name, new Dictionary<string, InstalledModMetadata>
        {
            ["Author-Mod"] = new() { versionless_id = "Author-Mod", name = "Mod", version = "1.2.0" }
        });

        Assert.Contains(_name, _profiles.Profiles);
        var manifest = _profiles.GetProfileManifest(_name);
        // The manifest reports CSharpLoader as its mod loader even though the test never passed
        // one in.
        Assert.Equal((_name, Game.BlackMythWukongPvp, ModLoader.CSharpLoader), (manifest.Name, manifest.Game, manifest.ModLoader));
        Assert.Equal("1.2.0", Assert.Single(manifest.Mods).Value.version);

        _profiles.DeleteProfile(_name);
        Assert.DoesNotContain(_name, _profiles.Profiles);
    }

    [Fact]
    public void Creating_a_profile_twice_fails()
    {
        _profiles.CreateProfile(_name);
        try
        {
            // Throws requires exactly Exception, not a subclass.
            Assert.Throws<Exception>(() => _profiles.CreateProfile(_name));
        }
        finally
        {
            // The finally block deletes the profile even if the assertion fails, so it does not
            // stay behind.
            _profiles.DeleteProfile(_name);
        }
    }
}
