/*
 * Code-behind for a dialog that gets its view model from the app's service container, lets the
 * user pick one .sav file through the platform file picker, and stores that file's local path on
 * the view model. The markup shows the path and enables Confirm through the view model's
 * FileSelected.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Platform.Storage;
using AvaloniaDialogs.Views;
using Microsoft.Extensions.DependencyInjection;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.ViewModels.Dialogs;

namespace BraviLor.Launcher.Views.Dialogs;

public sealed partial class UploadSaveFileDialog : TwofoldDialog
{
    public UploadSaveFileDialog()
    {
        // Assigned before InitializeComponent, so the bindings to DisplayedPath and FileSelected
        // find the view model when the controls are built.
        DataContext = App.Services.GetRequiredService<UploadSaveFileDialogViewModel>();
        InitializeComponent();
    }
        
    public UploadSaveFileDialogViewModel? ViewModel => (UploadSaveFileDialogViewModel?)DataContext;

    private async void OpenFileButton_Clicked(object? sender, RoutedEventArgs args)
    {
        var storageProvider = TopLevel.GetTopLevel(this)!.StorageProvider;
        var options = new FilePickerOpenOptions()
        {
            Title = "Select the game installation folder",
            AllowMultiple = false,
            FileTypeFilter =
            [
                new FilePickerFileType(Localization.Resources.GameSaveFiles) { Patterns = ["*.sav"] },
            ],
        };
        var files = await storageProvider.OpenFilePickerAsync(options);
        // A cancelled picker returns an empty list, which leaves any earlier SelectedFile in
        // place.
        if (files.Count >= 1)
        {
            ViewModel!.SelectedFile = files[0].Path.LocalPath;
        }

        // Runs even when nothing was picked.
        ViewModel!.Refresh();
    }
}
