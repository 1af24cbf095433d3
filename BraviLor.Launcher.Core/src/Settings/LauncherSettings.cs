using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.Core.Settings;

public class LauncherSettings
{
    /// <summary>
    /// Null means the launcher follows the operating system's language.
    /// </summary>
    public string? ISOLanguageCode { get; set; }

    /// <summary>
    /// A folder chosen by the user wins over the one a store reports.
    /// </summary>
    public Dictionary<Game, string> GameInstallationFolderOverrides { get; set; } = new();
}
