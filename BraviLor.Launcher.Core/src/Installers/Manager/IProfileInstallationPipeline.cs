using BraviLor.Launcher.Core.Games;

namespace BraviLor.Launcher.Core.Installers.Manager;

public interface IProfileInstallationPipeline
{
    /// <summary>
    /// Returns false when every step succeeded and true when the install stopped, as the progress
    /// dialog reads its steps.
    /// </summary>
    Task<bool> InstallAsync(GameInfo gameInfo, ProfileInstallationOptions options, CancellationToken ct = default);
}
