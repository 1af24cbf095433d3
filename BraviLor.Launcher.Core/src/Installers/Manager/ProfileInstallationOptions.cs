/*
 * Settings handed unchanged to every install step; either progress callback may be null, so it has
 * to be reported through a null check.
 */
namespace BraviLor.Launcher.Core.Installers.Manager;

public class ProfileInstallationOptions
{
    public required string ModVersion { get; init; }
    public required string LoaderVersion { get; init; }
    public required string ProfileFolder { get; init; }
    public IProgress<double>? OnLoaderProgress { get; init; }
    public IProgress<double>? OnModProgress { get; init; }
}
