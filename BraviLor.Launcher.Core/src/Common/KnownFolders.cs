/*
 * Finds the user's shell folders. On Windows it asks the shell for the known folder's path; off
 * Windows, where there is no such API, it uses the folder of the same name in the home folder
 * (e.g. ~/Downloads), created when absent as a Windows known folder always exists.
 */
using System.Runtime.InteropServices;

namespace BraviLor.Launcher.Core.Common;

public static class KnownFolders
{
    private static readonly Dictionary<KnownFolder, Guid> FolderIds = new()
    {
        { KnownFolder.Contacts, new Guid("56784854-C6CB-462B-8169-88E350ACB882") },
        { KnownFolder.Downloads, new Guid("374DE290-123F-4565-9164-39C4925E467B") },
        { KnownFolder.Favorites, new Guid("1777F761-68AD-4D8A-87BD-30B759FA33DD") },
        { KnownFolder.Links, new Guid("BFB9D5E0-C6A9-404C-B2B2-AE6DB6AF4968") },
        { KnownFolder.SavedGames, new Guid("4C5C32FF-BB9D-43B0-B5B4-2D72E54EAAA4") },
        { KnownFolder.SavedSearches, new Guid("7D1D3A04-DEBB-4115-95CF-2F29DA2920DA") }
    };

    public static string GetPath(KnownFolder knownFolder)
    {
        if (!OperatingSystem.IsWindows())
            return Directory.CreateDirectory(Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), knownFolder.ToString())).FullName;

        Marshal.ThrowExceptionForHR(SHGetKnownFolderPath(FolderIds[knownFolder], 0, IntPtr.Zero, out var path));
        return path;
    }

    [DllImport("shell32.dll", CharSet = CharSet.Unicode, ExactSpelling = true)]
    private static extern int SHGetKnownFolderPath([MarshalAs(UnmanagedType.LPStruct)] Guid rfid, uint dwFlags, IntPtr hToken, out string pszPath);
}
