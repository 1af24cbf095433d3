/*
 * Resolves the launcher's folders under the user's application data folder, creating the base
 * folder and the download cache folder on demand. It also picks where the WukongMP loader is
 * installed by comparing a loader version against the last legacy release.
 */
namespace BraviLor.Launcher.Core.Common;

/// <summary>
/// Helper functions to determine storage location of game resources and configuration
/// </summary>
public static class StorageHelper
{
    private const string LastLegacyLoaderVersion = "0.7.303.1106";

    public static string GetPersistentStoragePath()
    {
        var path = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData, Environment.SpecialFolderOption.Create),
            "BraviLor.Launcher");

        if (!Directory.Exists(path)) Directory.CreateDirectory(path);

        return path;
    }

    public static string GetDownloadCachePath()
    {
        var path = Path.Combine(GetPersistentStoragePath(), "DownloadCache");

        if (!Directory.Exists(path)) Directory.CreateDirectory(path);

        return path;
    }

    /// <summary>
    /// Only returns a path and creates nothing. With a version, 0.7.303.1106 or lower gives the
    /// legacy path and anything newer gives WukongMP. Without a version, WukongMP is used only if
    /// it already exists; otherwise the legacy path is returned even when it is absent.
    /// </summary>
    public static string GetWukongMpInstallationPath(string? loaderVersion = null)
    {
        var newPath = Path.Combine(GetPersistentStoragePath(), "WukongMP");
        var legacyPath = Path.Combine(GetPersistentStoragePath(), "game_modes", "Black Myth Wukong Co-op");

        // PvP only ever uses the new WukongMP dir, so skip legacy checks if given that context
        // Legacy installs may exist at either path, so detect regardless of what the caller installed to
        if (loaderVersion != null) return IsLegacyBuild(loaderVersion) ? legacyPath : newPath;

        // Priority for when the loader version is unknown.
        if (Directory.Exists(newPath)) return newPath;
        return legacyPath; // Default to Co-op legacy path as it's the old standard
    }

    private static bool IsLegacyBuild(string loaderVersion)
    {
        if (Version.TryParse(loaderVersion, out var version) &&
            Version.TryParse(LastLegacyLoaderVersion, out var lastLegacyVersion))
            return version <= lastLegacyVersion;

        // Reached when either string is not a numeric version, such as "0.7.303-beta": the ordinal
        // case-insensitive comparison finds '-' sorting before '.', so that version counts as
        // legacy.
        return string.Compare(loaderVersion, LastLegacyLoaderVersion, StringComparison.OrdinalIgnoreCase) <= 0;
    }
}
