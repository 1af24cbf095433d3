/*
 * Loads and saves LauncherSettings as one object; callers read, change, then write back.
 */
namespace BraviLor.Launcher.Core.Settings;

public interface ISettingsManager
{
    LauncherSettings ReadSettingsFromDisk();
    void WriteSettingsToDisk(LauncherSettings settings);
}
