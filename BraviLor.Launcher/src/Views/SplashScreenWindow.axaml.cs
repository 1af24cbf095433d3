/*
 * Code-behind for the splash window shown while the launcher starts; closing it cancels the
 * start-up steps that have not finished yet.
 */
using System;
using Avalonia.Controls;
using BraviLor.Launcher.ViewModels;

namespace BraviLor.Launcher.Views;

public partial class SplashScreenWindow : Window
{
    public SplashScreenWindow()
    {
        InitializeComponent();
    }

    protected override void OnClosed(EventArgs e)
    {
        (DataContext as SplashScreenViewModel)?.Cancel();
        base.OnClosed(e);
    }
}
