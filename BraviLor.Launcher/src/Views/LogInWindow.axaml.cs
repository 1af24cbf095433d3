/*
 * Code-behind for the sign-in window: when opened, it gives the view model a callback that makes a
 * new game selection window the app's main window and closes this one.
 */
using System;
using Avalonia.Interactivity;
using Microsoft.Extensions.DependencyInjection;
using BraviLor.Launcher.ViewModels;

namespace BraviLor.Launcher.Views;

public sealed partial class LogInWindow : Abstract.DraggableWindow
{
    public LogInWindow()
    {
        InitializeComponent();
    }

    /// <summary>
    /// DataContext must already be a LogInWindowViewModel here, or the cast throws.
    /// </summary>
    protected override void OnOpened(EventArgs e)
    {
        base.OnOpened(e);
        ((LogInWindowViewModel)DataContext!).NavigateAction = NavigateAction;
    }

    public void NavigateAction()
    {
        var vm = App.Services.GetRequiredService<SelectGameViewModel>();
        var window = new SelectGameWindow { DataContext = vm };
        App.AssignMainWindow(window);
        this.Close();
    }

    public void OnCloseButtonClick(object sender, RoutedEventArgs e)
    {
        this.Close();
    }
}
