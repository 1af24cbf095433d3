/*
 * One install step; ProfileInstallationPipeline runs each in order, and a
 * ProfileInstallationException stops the rest.
 */
using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.Core.Installers.Manager;

public interface IProfileInstallationStep
{
    Task InstallProfileAsync(GameInfo gameInfo, ProfileInstallationOptions options, CancellationToken ct = default);
}
