/*
 * Describes one game; BlackMythWukongLauncher passes Game to find the install folder and starts
 * b1/Binaries/Win64/<ProcessName>.exe from there.
 */
namespace BraviLor.Launcher.Core.Games;

public class GameInfo
{
    public Game Game { get; init; }
    public ModHostingWebsite ModHosting { get; init; }
    public ModLoader ModLoader { get; init; }
    public required string Name { get; init; }
    public required string DirName { get; init; }
    public required string SteamId { get; init; }
    public required string EpicAppName { get; init; }
    public required string ProcessName { get; init; }
}
