/*
 * Downloads a URL to a file, reporting progress in percent (0-100) while the body arrives. Without a
 * Content-Length header the progress is reported only once, at 100, when the file is complete. A body
 * sent with a Content-Encoding (a gzip-encoded save blob) is written decoded, as HTTP clients read it.
 */
using System.Net;

namespace BraviLor.Launcher.Core.Downloaders;

public class ProgressCallbackDownloader
{
    private readonly HttpClient _httpClient = new(new HttpClientHandler { AutomaticDecompression = DecompressionMethods.All });

    public async Task DownloadFileAsync(string url, string destinationPath, IProgress<double>? progress, CancellationToken ct)
    {
        using var response = await _httpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, ct);
        response.EnsureSuccessStatusCode();

        var totalBytes = response.Content.Headers.ContentLength;
        await using var source = await response.Content.ReadAsStreamAsync(ct);
        await using var destination = new FileStream(destinationPath, FileMode.Create, FileAccess.Write, FileShare.None);

        var buffer = new byte[81920];
        long received = 0;
        int read;
        while ((read = await source.ReadAsync(buffer, ct)) > 0)
        {
            await destination.WriteAsync(buffer.AsMemory(0, read), ct);
            received += read;
            if (totalBytes > 0)
                progress?.Report(received * 100d / totalBytes.Value);
        }

        if (totalBytes is null or 0)
            progress?.Report(100);
    }
}
