/*
 * Registers a headless Avalonia app built on a bare Application for every [AvaloniaFact] test.
 */
using Avalonia;
using Avalonia.Headless;

[assembly: AvaloniaTestApplication(typeof(BraviLor.Tests.TestAppBuilder))]

namespace BraviLor.Tests;

public class TestAppBuilder
{
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<Application>()
        .UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
