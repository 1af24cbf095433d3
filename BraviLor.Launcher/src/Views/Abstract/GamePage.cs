/*
 * Base for game windows. On load, a page with game info subscribes to the shared notification
 * display, builds a top-right manager for up to three toasts, and starts its view model's
 * initialization once. Unloading drops the subscription. The back handlers swap the app's main
 * window and close this one.
 */
using System;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Controls.Notifications;
using Avalonia.Interactivity;
using I18N.Avalonia.Interface;
using Microsoft.Extensions.DependencyInjection;
using BraviLor.Launcher.Core.UI;
using BraviLor.Launcher.ViewModels;

namespace BraviLor.Launcher.Views.Abstract;

public abstract class GamePage : VersionTitleWindow
{
    private readonly INotificationDisplay _notificationManager =
        App.Services.GetRequiredService<INotificationDisplay>();

    private readonly ILocalizer _localizer = App.Services.GetRequiredService<ILocalizer>();

    private bool _firstLoad = true;
    private WindowNotificationManager? _windowNotificationManager;

    /// <summary>
    /// This is null whenever DataContext is not a GamePageViewModelBase.
    /// </summary>
    private Core.Games.GameInfo? GameInfo => (DataContext as GamePageViewModelBase)?.GameInfo;

    public void BackToLogin(object sender, RoutedEventArgs e)
    {
        // Pressing the menu's logout item lands here before the item's own command, which would
        // only run on release, after this window has closed; so the command runs here first.
        (sender as MenuItem)?.Command?.Execute(null);
        // The new main window is assigned before Close, so the app always has a main window.
        App.AssignMainWindow(new LogInWindow
        {
            DataContext = App.Services.GetRequiredService<LogInWindowViewModel>()
        });
        Close();
    }

    public void BackToGameSelection(object sender, RoutedEventArgs e)
    {
        App.AssignMainWindow(new SelectGameWindow
        {
            DataContext = App.Services.GetRequiredService<SelectGameViewModel>()
        });
        Close();
    }

    protected override void OnUnloaded(RoutedEventArgs e)
    {
        // Unsubscribing keeps the shared display from calling this page after unload. OnLoaded
        // subscribes again.
        _notificationManager.OnNotificationRequested -= ShowNotification;
        base.OnUnloaded(e);
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        // Without game info, no notification manager is built, nothing is subscribed and no
        // initialization runs; the Loaded event is still raised.
        if (GameInfo == null)
        {
            base.OnLoaded(e);
            return;
        }
        
        var topLevel = TopLevel.GetTopLevel(this);

        _windowNotificationManager = new WindowNotificationManager(topLevel)
        {
            MaxItems = 3,
            Position = NotificationPosition.TopRight
        };
        _notificationManager.OnNotificationRequested += ShowNotification;
        
        // _firstLoad keeps a reload from initializing the view model twice, while the subscription
        // is redone on every load.
        if (_firstLoad)
        {
            // Initialization runs on the thread pool and is not awaited, so loading continues at
            // once.
            _ = DataContext as GamePageViewModelBase is { } gameVm 
                ? Task.Run(async () => await gameVm.InitializeAsync())
                : Task.CompletedTask;
        }

        _firstLoad = false;
        
        base.OnLoaded(e);
    }

    private void ShowNotification(NotificationType type, string content)
    {
        // The title is the localized name of the notification type. Requests arriving before a
        // load are dropped because the manager is still null.
        _windowNotificationManager?.Show(new Notification(_localizer.GetValueFromCulture(type.ToString()), content), type,
            TimeSpan.FromSeconds(3), classes: new[] { "Light" });
    }
}
