/*
 * Routes user-facing notifications to whatever subscribes to OnNotificationRequested. It also
 * turns API responses and unhandled exceptions into such notifications. Every path ends in
 * ShowNotification, which posts both the logging and the event raise to the UI thread, so callers
 * may call it from any thread and handlers run there.
 */
using System;
using Avalonia.Controls.Notifications;
using Avalonia.Threading;
using I18N.Avalonia.Interface;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.UI;

namespace BraviLor.Launcher.UI;

public class NotificationManager : INotificationDisplay
{
    private readonly ILocalizer localizer;
    private readonly ILogger<NotificationManager> logger;

    public NotificationManager(
        ILocalizer localizer,
        ILogger<NotificationManager> logger)
    {
        this.localizer = localizer;
        this.logger = logger;
    }

    public event Action<NotificationType, string>? OnNotificationRequested;

    public void ShowNotification(NotificationType type, string message)
    {
        Dispatcher.UIThread.Post(() =>
        {
            logger.LogDebug("Notification: {Type} - {Message}", type, message);
            OnNotificationRequested?.Invoke(type, message);
        });
    }

    /// <summary>
    /// On success, a notification appears only when okMessage is given. A bad request whose body
    /// parses as Error shows the localized text for its Code, used as a resource key. Anything else
    /// shows the generic unexpected-error resource.
    /// </summary>
    public void ShowResponseNotification(Core.Api.Client.IApiResponse response, string? okMessage = null)
    {
        if (response.IsSuccessStatusCode)
        {
            if (okMessage != null)
            {
                ShowNotification(NotificationType.Success, okMessage);
            }
            return;
        }

        if (response is Core.Api.Client.IBadRequest<Core.Api.Model.Error> badRequest && badRequest.TryBadRequest(out var error))
        {
            ShowNotification(NotificationType.Error, localizer.GetValueFromCulture(error.Code));
            return;
        }

        ShowNotification(NotificationType.Error, Localization.Resources.AnUnexpectedErrorOccured);
    }

    public void NotifyAndReportException(Exception ex)
    {
        // This message is a fixed English string and does not pass through the localizer.
        ShowNotification(NotificationType.Error, "An unhandled error occurred. Please create a bug report via the \"Report feedback\" button.");
        logger.LogError(ex, "An unhandled error occurred.");
    }
}
