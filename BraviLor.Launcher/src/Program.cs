/*
 * Starts the launcher. When the first argument is a Discord login callback link, it forwards that
 * link over a named pipe and exits. Any other start takes a named mutex and refuses to run twice,
 * hooks fatal-error logging, runs Velopack's startup handling, and registers the link scheme for
 * installed copies. It then runs the Avalonia window app on a hosted service container, and the
 * same service registrations feed both the host and the App constructor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Threading;
using Avalonia;
using Avalonia.Logging;
using Lemon.Hosting.AvaloniauiDesktop;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Projektanker.Icons.Avalonia;
using Projektanker.Icons.Avalonia.FontAwesome;
using BraviLor.Launcher.Core;
using Serilog;
using Velopack;

namespace BraviLor.Launcher;

internal static class Program
{
    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern int MessageBoxW(IntPtr hWnd, string text, string caption, uint type);

    [STAThread]
    [SupportedOSPlatform("windows")]
    [RequiresDynamicCode(
        "Calls Microsoft.Extensions.Hosting.Host.CreateApplicationBuilder()")]
    public static void Main(string[] args)
    {
        if (args.Length > 0 &&
            args[0].StartsWith("bravilor://oauth2/discord", StringComparison.OrdinalIgnoreCase))
        {
            using var pipeClient =
                new NamedPipeClientStream(
                    ".",
                    "BraviLor-DiscordLoginPipe",
                    PipeDirection.Out);
            try
            {
                // Waits at most 3000 ms for a listening copy; on timeout the link is dropped and
                // this process exits without opening a window.
                pipeClient.Connect(3000);
                using var writer = new StreamWriter(pipeClient) { AutoFlush = true };
                writer.WriteLine(args[0]);
                return;
            }
            catch (TimeoutException)
            {
                return;
            }
        }

        // isNewInstance comes back false when the named mutex already exists, which is how a
        // second copy is detected.
        var mutex = new Mutex(true, "BraviLor.Launcher.Mutex", out var isNewInstance);
        try
        {
            if (!isNewInstance)
            {
                MessageBoxW(IntPtr.Zero, "Another instance of the program is already running.", "Warning", 0x30);
                return;
            }

            var builder = Host.CreateApplicationBuilder();
            builder.Services.AddRegisteredServices(new AppConfiguration());

            AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;

            VelopackApp.Build().Run();

            // Portable copies skip registration, so only installed copies receive scheme links; a
            // registration failure is logged and startup continues.
            if (!Velopack.Locators.VelopackLocator.Current.IsPortable)
            {
                var processPath = Velopack.Locators.VelopackLocator.Current.Process.GetCurrentProcessPath();
                try
                {
                    ProtocolRegistrar.RegisterProtocol("bravilor", processPath);
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Failed to register protocol");
                }
            }

            RunAppWithServiceProvider(builder);
        }
        finally
        {
            mutex?.Dispose();
        }
    }

    private static AppBuilder ConfigAvaloniaAppBuilder(IServiceProvider serviceProvider)
    {
        IconProvider.Current.Register<FontAwesomeIconProvider>();

        return AppBuilder.Configure(() => new App(serviceProvider))
            .UsePlatformDetect()
            .WithInterFont()
            .LogToTrace(LogEventLevel.Warning);
    }

    /// <summary>
    /// Builds its own container from the same registrations, without running a host, and hands it
    /// to the shared Avalonia configuration.
    /// </summary>
    private static AppBuilder BuildAvaloniaApp()
    {
        var builder = Host.CreateApplicationBuilder();
        builder.Services.AddRegisteredServices(new AppConfiguration());
        var serviceProvider = builder.Services.BuildServiceProvider();
        return ConfigAvaloniaAppBuilder(serviceProvider);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions
        .NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
    [SupportedOSPlatform("windows")]
    private static void RunAppWithServiceProvider(HostApplicationBuilder hostBuilder)
    {
        // This provider is built before AddAppBuilder and Build, so App gets a container separate
        // from the host's, and singletons resolved through App are different instances from the
        // host's.
        var serviceProvider = hostBuilder.Services.BuildServiceProvider();
        hostBuilder.Services.AddAppBuilder(() => ConfigAvaloniaAppBuilder(serviceProvider));
        hostBuilder.Build().RunAvaloniaAppAsync();
    }

    private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        Log.Fatal(
            (Exception)e.ExceptionObject,
            "Unhandled exception occurred in the application.");
        // Flushes buffered log events, since the process is ending on this exception.
        Log.CloseAndFlush();
    }
}
