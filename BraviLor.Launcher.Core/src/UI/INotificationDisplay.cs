/*
 * Contract for showing typed notifications to the user, directly or from an API response or
 * exception, plus an event for listeners.
 */
using Avalonia.Controls.Notifications;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.UI;

public interface INotificationDisplay
{
    event Action<NotificationType, string>? OnNotificationRequested;
    void ShowNotification(NotificationType type, string message);
    void ShowResponseNotification(IApiResponse response, string? okMessage = null);
    void NotifyAndReportException(Exception ex);
}
