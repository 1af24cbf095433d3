/*
 * Keeps the launcher's settings in a JSON file in its persistent storage folder. Every read builds a
 * fresh object from the file, so callers read, change and write back; a missing file reads as
 * default settings.
 */
using System.Text.Json;
using BraviLor.Launcher.Core.Common;

namespace BraviLor.Launcher.Core.Settings;

public class SettingsManager : ISettingsManager
{
    private static string GetSettingsFilePath() => Path.Combine(StorageHelper.GetPersistentStoragePath(), "settings.json");

    public LauncherSettings ReadSettingsFromDisk()
    {
        var path = GetSettingsFilePath();
        if (!File.Exists(path))
            return new LauncherSettings();

        return JsonSerializer.Deserialize<LauncherSettings>(File.ReadAllText(path)) ?? new LauncherSettings();
    }

    public void WriteSettingsToDisk(LauncherSettings settings)
    {
        File.WriteAllText(GetSettingsFilePath(), JsonSerializer.Serialize(settings, new JsonSerializerOptions { WriteIndented = true }));
    }
}
