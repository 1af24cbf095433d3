/*
 * Runs a game's install steps in order. A step that fails with a ProfileInstallationException ends
 * the install: its message is shown to the user and the remaining steps are skipped. Any other
 * exception reaches the caller.
 */
using Avalonia.Controls.Notifications;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Models.Failures;
using BraviLor.Launcher.Core.UI;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Installers.Manager;

public class ProfileInstallationPipeline : IProfileInstallationPipeline
{
    private readonly IProfileInstallationStep[] _steps;
    private readonly INotificationDisplay _notificationDisplay;
    private readonly ILogger<ProfileInstallationPipeline> _logger;

    public ProfileInstallationPipeline(IProfileInstallationStep[] steps, INotificationDisplay notificationDisplay, ILogger<ProfileInstallationPipeline> logger)
    {
        _steps = steps;
        _notificationDisplay = notificationDisplay;
        _logger = logger;
    }

    public async Task<bool> InstallAsync(GameInfo gameInfo, ProfileInstallationOptions options, CancellationToken ct = default)
    {
        foreach (var step in _steps)
        {
            try
            {
                await step.InstallProfileAsync(gameInfo, options, ct);
            }
            catch (ProfileInstallationException ex)
            {
                _logger.LogError(ex, "Installation step {Step} failed for {Game}", step.GetType().Name, gameInfo.Game);
                _notificationDisplay.ShowNotification(NotificationType.Error, ex.Message);
                return true;
            }
        }

        return false;
    }
}
