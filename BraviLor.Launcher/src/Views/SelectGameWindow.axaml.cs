/*
 * Code-behind for the game-mode picker. Each click handler resolves what it needs from
 * App.Services when clicked, makes a new window the main window through App.AssignMainWindow, and
 * then closes this one. The two mode handlers first check AuthManager.IsLoggedIn; when it is false
 * they log an error and leave this window open. Going back to sign-in skips that check.
 */
using Avalonia.Interactivity;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Identity;
using BraviLor.Launcher.ViewModels;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views.Abstract;
using BraviLor.Launcher.Views.Wukong;

namespace BraviLor.Launcher.Views;

public partial class SelectGameWindow : DraggableWindow
{
    public SelectGameWindow()
    {
        InitializeComponent();
    }

    private void OpenCoop(object? sender, RoutedEventArgs e)
    {
        var logger = App.Services.GetRequiredService<ILogger<SelectGameWindow>>();
        var authManager = App.Services.GetRequiredService<AuthManager>();

        // A signed-out click returns before any view model is resolved, so no mode window is
        // created.
        if (!authManager.IsLoggedIn)
        {
            logger.LogError("User is not logged in");
            return;
        }

        var vm = App.Services.GetRequiredService<WukongCoopViewModel>();
        App.AssignMainWindow(new WukongCoopWindow { DataContext = vm });
        Close();
    }

    private void OpenPvP(object? sender, RoutedEventArgs e)
    {
        var logger = App.Services.GetRequiredService<ILogger<SelectGameWindow>>();
        var authManager = App.Services.GetRequiredService<AuthManager>();

        if (!authManager.IsLoggedIn)
        {
            logger.LogError("User is not logged in");
            return;
        }

        var vm = App.Services.GetRequiredService<WukongPvpViewModel>();
        App.AssignMainWindow(new WukongPvpWindow() { DataContext = vm });
        Close();
    }


    /// <summary>
    /// Closes only this window, and no other window is made the main window here.
    /// </summary>
    public void OnCloseButtonClick(object? sender, RoutedEventArgs e)
    {
        Close();
    }

    public void BackToLogin(object? sender, RoutedEventArgs e)
    {
        var vm = App.Services.GetRequiredService<LogInWindowViewModel>();
        App.AssignMainWindow(new LogInWindow() { DataContext = vm });
        Close();
    }
}
