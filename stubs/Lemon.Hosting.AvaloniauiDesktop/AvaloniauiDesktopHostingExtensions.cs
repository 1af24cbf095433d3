// Stand-in for the Lemon.Hosting.AvaloniauiDesktop package, which no registry here serves: only the
// members the launcher calls (AddAppBuilder and RunAvaloniaAppAsync in Program.cs).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace Lemon.Hosting.AvaloniauiDesktop;

public static class AvaloniauiDesktopHostingExtensions
{
    /// <summary>
    /// Registers the factory of the Avalonia app's builder; it is called once, when the app runs.
    /// </summary>
    public static IServiceCollection AddAppBuilder(this IServiceCollection services, Func<AppBuilder> appBuilderFactory)
        => services.AddSingleton(_ => appBuilderFactory());

    /// <summary>
    /// Starts the host, runs the registered app with a classic desktop lifetime on the calling
    /// thread until its last window closes or the host is told to stop (Ctrl+C, SIGTERM), then stops
    /// the host. All of it happens before this returns (the launcher discards the task), so the
    /// returned task is already complete.
    /// </summary>
    public static Task RunAvaloniaAppAsync(this IHost host)
    {
        host.StartAsync().GetAwaiter().GetResult();
        try
        {
            var args = Environment.GetCommandLineArgs().Skip(1).ToArray();
            var lifetime = new ClassicDesktopStyleApplicationLifetime
            {
                Args = args,
                ShutdownMode = ShutdownMode.OnLastWindowClose
            };
            host.Services.GetRequiredService<AppBuilder>().SetupWithLifetime(lifetime);
            using var stopping = host.Services.GetRequiredService<IHostApplicationLifetime>().ApplicationStopping
                .Register(() => Dispatcher.UIThread.Post(() => lifetime.Shutdown()));
            lifetime.Start(args);
        }
        finally
        {
            host.StopAsync().GetAwaiter().GetResult();
        }
        return Task.CompletedTask;
    }
}
