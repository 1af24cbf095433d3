/*
 * Does the disk work for installing mods: copying folder trees, extracting zip and 7z archives
 * into a cleared target folder, and lifting nested folder contents upward. The async wrappers push
 * the blocking work onto the thread pool with Task.Run so callers can await them from the UI. The
 * private synchronous versions do the actual work and check the cancellation token between files
 * or entries.
 */
using System.IO;
using System.IO.Compression;
using SharpCompress.Archives;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace BraviLor.Launcher.Core.Common;

public static class FileHelpers
{
    public static async Task CopyDirectoryAsync(string sourceFolder, string targetFolder, CancellationToken ct = default)
    {
        // The token goes both to Task.Run, which skips the work if cancellation was already
        // requested, and into the copy, where it is checked before each file.
        await Task.Run(() => CopyDirectory(sourceFolder, targetFolder, ct: ct), ct);
    }


    /// <summary>
    /// Extracts a zip file to the specified folder, replacing the folder's existing contents.
    /// The folder structure of the zip file is preserved.
    /// </summary>
    /// <param name="zipPath">The full path of the zip file</param>
    /// <param name="extractPath">The folder to extract contents to</param>
    public static async Task ExtractZipAsync(string zipPath, string extractPath, CancellationToken ct = default)
    {
        // Clear out the target directory for extraction
        if (Directory.Exists(extractPath))
            Directory.Delete(extractPath, true);

        // Run ZipFile.ExtractToDirectoryAsync() in a separate thread, so that GUI stays updated whilst extracting large zip files
        await Task.Run(() => ZipFile.ExtractToDirectoryAsync(zipPath, extractPath, ct), ct);
    }

    public static async Task Extract7ZAsync(string sevenZipPath, string extractPath, CancellationToken ct = default)
    {
        // Clear out the target directory for extraction
        if (Directory.Exists(extractPath))
            Directory.Delete(extractPath, true);

        // Run the extraction in a separate thread, so that GUI stays updated whilst extracting
        await Task.Run(() => Extract7Z(sevenZipPath, extractPath, ct), ct);
    }

    /// <summary>
    /// The async wrapper has just cleared the target folder, so it is created before anything is
    /// written.
    /// </summary>
    private static void Extract7Z(string sevenZipPath, string extractPath, CancellationToken ct = default)
    {
        Directory.CreateDirectory(extractPath);

        using var archive = SevenZipArchive.Open(sevenZipPath);

        var reader = archive.ExtractAllEntries();
        while (reader.MoveToNextEntry())
        {
            ct.ThrowIfCancellationRequested();

            // Directory entries are skipped because ExtractFullPath creates each file's parent
            // folders as the file is written, so an archive folder holding no files produces no
            // folder on disk.
            if (!reader.Entry.IsDirectory)
                reader.WriteEntryToDirectory(extractPath, new ExtractionOptions
                {
                    ExtractFullPath = true,
                    Overwrite = true
                });
        }
    }

    /// <summary>
    /// Files already in the target are overwritten, and target files with no counterpart in the
    /// source are left in place.
    /// </summary>
    private static void CopyDirectory(string sourceFolder, string targetFolder, CancellationToken ct = default)
    {
        // Create target directory if it doesn't exist
        Directory.CreateDirectory(targetFolder);

        // Copy all files
        foreach (var file in Directory.GetFiles(sourceFolder))
        {
            ct.ThrowIfCancellationRequested();

            var fileName = Path.GetFileName(file);
            var destFile = Path.Combine(targetFolder, fileName);
            File.Copy(file, destFile, overwrite: true);
        }

        // Recursively copy subdirectories
        foreach (var dir in Directory.GetDirectories(sourceFolder))
        {
            var dirName = Path.GetFileName(dir);
            var destDir = Path.Combine(targetFolder, dirName);
            CopyDirectory(dir, destDir, ct);
        }
    }

    /// <summary>
    /// Moves the contents of every subfolder of path whose name is not in restrictedFolders up into
    /// path, deletes the emptied subfolder, and repeats until only restricted folders remain; names
    /// match exactly and case-sensitively. For example, with restricted {"A"} and folders A and
    /// m/inner/x.dll, the first pass moves inner up and deletes m, the second moves x.dll up and
    /// deletes inner, and the third finds only A and returns.
    /// </summary>
    public static void FlattenFolderContents(string path, string[] restrictedFolders)
    {
        // Must have at least one unrestricted folder
        var unrestrictedFolders = Directory.GetDirectories(path)
            .Where(d => !restrictedFolders.Contains(Path.GetFileName(d)))
            .ToList();

        if (unrestrictedFolders.Count == 0)
            // Nothing to do
            return;

        foreach (var dir in unrestrictedFolders)
        {
            // Move all files
            var files = Directory.GetFiles(dir);
            foreach (var file in files)
            {
                var filename = Path.GetFileName(file);
                var destFile = Path.Combine(path, filename);
                // File.Move and Directory.Move do not overwrite, so a moved name must not already
                // exist directly under path.
                File.Move(file, destFile);
            }

            // Move all folders
            var dirs = Directory.GetDirectories(dir);
            foreach (var d in dirs)
            {
                var directoryName = Path.GetFileName(d);
                var destDir = Path.Combine(path, directoryName);
                Directory.Move(d, destDir);
            }

            // Delete the empty folder
            Directory.Delete(dir);
        }

        // Recursively check this folder again to make sure we've collapsed all the folders
        FlattenFolderContents(path, restrictedFolders);
    }
}
