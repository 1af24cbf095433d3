/*
 * Uploads the multiplayer mod's JSON log files to blob storage and then deletes the local copies.
 * The constructor picks the log folders to scan once, from the mod install path and the game
 * install folder. UploadLogsAsync walks those folders and passes each matching file to
 * ProcessFileAsync in parallel. ProcessFileAsync either discards a stale file or calls Upload and
 * then removes the uploaded copy. A file that fails to upload stays on disk, so a later call tries
 * it again.
 */
using System.Buffers;
using System.Threading.Tasks;
using BraviLor.Launcher.Core.Api.Api;
using Azure.Storage.Blobs;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Common;
using BraviLor.Launcher.Core.Common.HostingPlatforms;
using BraviLor.Launcher.Core.Games;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Insights;

public class WukongLogUploader
{
    /// <summary>
    /// Stays empty when the game folder cannot be found, which makes UploadLogsAsync do nothing.
    /// </summary>
    private readonly string[] _logDirectories = [];
    private readonly ILogger<WukongLogUploader> _logger;
    private readonly ILoggingApi _loggingApi;

    public WukongLogUploader(
        IGameHostingPlatformManager gamePlatformManager, 
        ILoggingApi loggingApi,
        ILogger<WukongLogUploader> logger)
    {
        _loggingApi = loggingApi;
        
        var modFolder = StorageHelper.GetWukongMpInstallationPath();
        var gameInstallFolder = gamePlatformManager.GetGameInstallFolder(Game.BlackMythWukongCoop);
        if (!string.IsNullOrEmpty(gameInstallFolder))
        {
            // These three candidate locations are checked only here, so a folder created after
            // construction is not scanned until a new instance is built.
            string[] dirs =
            [
                Path.Combine(modFolder, "wukong-mp-logs"),
                Path.Combine(gameInstallFolder, "b1", "Binaries", "Win64", "wukong-mp-logs"),
                Path.Combine(gameInstallFolder, "wukong-mp-logs")
            ];
            _logDirectories = dirs.Where(Directory.Exists).ToArray();
        }
        
        _logger = logger;
    }

    public async Task UploadLogsAsync(CancellationToken ct = default)
    {
        try
        {
            foreach (var logDirectory in _logDirectories)
            {
                // Checked again because a folder that existed at construction may have been
                // removed since.
                if (!Directory.Exists(logDirectory))
                {
                    _logger.LogWarning("Log directory does not exist: {LogDirectory}", logDirectory);
                    continue;
                }
            
                // Files in one folder are processed concurrently, and ProcessFileAsync catches its
                // own errors, so one bad file does not stop the rest; folders are still handled
                // one after another.
                await Parallel.ForEachAsync(Directory.GetFiles(logDirectory, "log_*.json"), ct, async (file, token) => {
                    await ProcessFileAsync(file, token);
                });
            }
        }
        catch (Exception ex)
        {
            // Because this catch sits outside the loop, an error here, such as cancellation or a
            // failure listing files, also skips any folders not yet visited.
            _logger.LogError(ex, "Failed to upload Wukong logs");
        }
    }

    private async Task ProcessFileAsync(string file, CancellationToken ct = default)
    {
        try
        {
            var fileInfo = new FileInfo(file);
            // Files last written more than a month ago are deleted without uploading; for example,
            // a file last written 40 days ago never reaches Upload.
            if (fileInfo.LastWriteTime < DateTime.Now.AddMonths(-1))
            {
                File.Delete(file);
                _logger.LogInformation("Deleted old log file: {File}", file);
                return;
            }

            if (await Upload(file, ct))
            {
                _logger.LogInformation("Uploaded log file: {File}", file);

                // Attempt to delete the uploaded log file with retry logic to handle 
                // potential file locks by the game process.
                Exception? lastException = null;
                // Up to 10 attempts 500 ms apart, so about 5 seconds of waiting before giving up;
                // the uploaded copy then stays on disk and would be sent again on the next run.
                for (int i = 0; i < 10; i++)
                {
                    try
                    {
                        File.Delete(file);
                        _logger.LogInformation("Deleted log file after upload: {File}", file);
                        return;
                    }
                    catch (Exception ex)
                    {
                        lastException = ex;
                        await Task.Delay(500, ct);
                    }
                }

                _logger.LogError(lastException, "Failed to delete log file after upload: {File}", file);
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Failed to process log file: {File}", file);
        }
    }

    private async Task<bool> Upload(string filePath, CancellationToken ct)
    {
        // A fresh upload link is requested for every file, so each parallel upload makes its own
        // call to the logging API.
        var response = await _loggingApi.GetLogsUploadLinkAsync(ct);
        if (response.TryOk(out var uploadLink))
        {
            // No credential is passed, so the returned link itself must grant write access to the
            // blob.
            var blobClient = new BlobClient(new Uri(uploadLink));
            // If another process still holds the file open, this open throws; the exception
            // reaches ProcessFileAsync, which logs it and leaves the file for a later attempt.
            await using var stream = new FileStream(
                filePath,
                FileMode.Open,
                FileAccess.ReadWrite,
                FileShare.None // Lock file for exclusive access during upload
            );

            // overwrite: true replaces any blob already at that link instead of failing.
            var blobResponse = await blobClient.UploadAsync(stream, overwrite: true, ct);

            if (blobResponse.GetRawResponse().IsError)
            {
                _logger.LogError(
                    "Failed to upload log file: {File}. Response: {Response}",
                    filePath,
                    blobResponse.GetRawResponse()
                );
                return false;
            }

            return true;
        }

        _logger.LogError("Failed to get upload URL for log file. Code: {Code}", response.StatusCode);
        return false;
    }
}
