/*
 * Code-behind for the room creation dialog: it takes its view model from the app's service
 * container and exposes it, typed, to callers.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Microsoft.Extensions.DependencyInjection;
using BraviLor.Launcher.ViewModels.Dialogs;
using AvaloniaDialogs.Views;

namespace BraviLor.Launcher.Views.Dialogs;

public sealed partial class RoomCreationDialog : TwofoldDialog
{
    public RoomCreationDialog()
    {
        // Set before InitializeComponent so the markup's bindings find the view model as they
        // load.
        DataContext = App.Services.GetRequiredService<RoomCreationDialogViewModel>();
        InitializeComponent();
    }

    /// <summary>
    /// The cast throws if DataContext is later replaced by another type.
    /// </summary>
    public RoomCreationDialogViewModel ViewModel => (RoomCreationDialogViewModel)DataContext!;
}
