// Stand-in for the AsyncImageLoader.Avalonia package, which no registry here serves: only the
// member the launcher's XAML uses (the ImageLoader.Source attached property on Image).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Logging;
using Avalonia.Media.Imaging;
using Avalonia.Platform;
using Avalonia.Threading;

namespace AsyncImageLoader;

public static class ImageLoader
{
    /// <summary>
    /// Where the image comes from: an avares:// resource, an http(s) address or a file path. The
    /// image stays empty until it has loaded, and when it cannot be loaded.
    /// </summary>
    public static readonly AttachedProperty<string?> SourceProperty =
        AvaloniaProperty.RegisterAttached<Image, string?>("Source", typeof(ImageLoader));

    private static readonly HttpClient Http = new();

    static ImageLoader()
    {
        SourceProperty.Changed.AddClassHandler<Image>((image, e) => OnSourceChanged(image, e.NewValue as string));
    }

    public static string? GetSource(Image image) => image.GetValue(SourceProperty);

    public static void SetSource(Image image, string? value) => image.SetValue(SourceProperty, value);

    private static async void OnSourceChanged(Image image, string? source)
    {
        image.Source = null;
        if (string.IsNullOrWhiteSpace(source))
            return;

        Bitmap? bitmap = null;
        try
        {
            bitmap = await Task.Run(() => LoadAsync(source));
        }
        catch (Exception ex)
        {
            Logger.TryGet(LogEventLevel.Warning, LogArea.Control)?.Log(image, "Could not load image {Source}: {Error}", source, ex.Message);
        }

        await Dispatcher.UIThread.InvokeAsync(() =>
        {
            // A newer Source may have been set while this one loaded.
            if (GetSource(image) == source)
                image.Source = bitmap;
            else
                bitmap?.Dispose();
        });
    }

    private static async Task<Bitmap> LoadAsync(string source)
    {
        if (source.StartsWith("avares://", StringComparison.OrdinalIgnoreCase))
        {
            await using var asset = AssetLoader.Open(new Uri(source));
            return new Bitmap(asset);
        }
        if (source.StartsWith("http://", StringComparison.OrdinalIgnoreCase) ||
            source.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
        {
            var bytes = await Http.GetByteArrayAsync(source);
            using var stream = new MemoryStream(bytes);
            return new Bitmap(stream);
        }
        return new Bitmap(source);
    }
}
