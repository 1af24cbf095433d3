namespace BraviLor.Tests.Support;

/// <summary>
/// The repository's stand-ins as the tests lay them out: the game stand-in in a game folder, the
/// browser stand-in on PATH, and the launcher's own build output.
/// </summary>
internal static class Repository
{
    public static string Root()
    {
        var folder = new DirectoryInfo(AppContext.BaseDirectory);
        while (folder != null && !File.Exists(Path.Combine(folder.FullName, "BraviLor.sln")))
            folder = folder.Parent;
        return folder?.FullName ?? throw new InvalidOperationException("BraviLor.sln not found above " + AppContext.BaseDirectory);
    }

    /// <summary>The launcher's build output beside this test's: &lt;root&gt;/BraviLor.Launcher/bin/&lt;configuration&gt;/net10.0.</summary>
    public static string LauncherAssembly()
    {
        var output = new DirectoryInfo(AppContext.BaseDirectory);
        return Path.Combine(Root(), "BraviLor.Launcher", "bin", output.Parent!.Name, output.Name, "BraviLor.Launcher.dll");
    }

    /// <summary>A game folder holding the game stand-in (stubs/Game) at b1/Binaries/Win64.</summary>
    public static string NewGameFolder()
    {
        var game = Directory.CreateTempSubdirectory("bravilor-game-").FullName;
        var binaries = Directory.CreateDirectory(Path.Combine(game, "b1", "Binaries", "Win64")).FullName;
        var executable = Path.Combine(binaries, "b1-Win64-Shipping.exe");
        File.Copy(Path.Combine(Root(), "stubs", "Game", "b1-Win64-Shipping.exe"), executable);
        if (!OperatingSystem.IsWindows())
            File.SetUnixFileMode(executable, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
        return game;
    }

    /// <summary>Where the game stand-in records the environment it was started with.</summary>
    public static string StartedWithFile(string game) => Path.Combine(game, "b1", "Binaries", "Win64", "started-with.env");

    /// <summary>The environment the game stand-in in this folder was started with, once it was.</summary>
    public static async Task<Dictionary<string, string>> StartedWith(string game)
    {
        await Launcher.LauncherRun.WaitUntil(() => File.Exists(StartedWithFile(game)));
        return File.ReadAllLines(StartedWithFile(game)).Where(l => l.Contains('=')).Select(l => l.Split('=', 2))
            .ToDictionary(p => p[0], p => p[1]);
    }

    /// <summary>
    /// Puts the browser stand-in (stubs/xdg-open) first on PATH, recording into a fresh file, and
    /// returns a reader of the links it was handed.
    /// </summary>
    public static Func<string[]> Browser()
    {
        var folder = Path.Combine(Root(), "stubs", "xdg-open");
        var path = Environment.GetEnvironmentVariable("PATH") ?? "";
        if (!path.StartsWith(folder + Path.PathSeparator))
            Environment.SetEnvironmentVariable("PATH", folder + Path.PathSeparator + path);
        var log = Path.Combine(Path.GetTempPath(), $"xdg-open-{Guid.NewGuid():N}.log");
        Environment.SetEnvironmentVariable("XDG_OPEN_LOG", log);
        return () => File.Exists(log) ? File.ReadAllLines(log) : [];
    }
}
