/*
 * Code-behind for the region dialog, which resolves its view model from the app's service
 * container and sets it as the DataContext before InitializeComponent, so the markup bindings
 * start against it.
 */
using Avalonia.Controls;
using BraviLor.Launcher.ViewModels.Dialogs;
using AvaloniaDialogs.Views;
using Microsoft.Extensions.DependencyInjection;
namespace BraviLor.Launcher.Views.Dialogs;

public sealed partial class RegionChangeDialog : TwofoldDialog
{
    public RegionChangeDialog()
    {
        this.DataContext = App.Services.GetRequiredService<RegionChangeDialogViewModel>();
        InitializeComponent();
    }

    public RegionChangeDialogViewModel ViewModel
    {
        // The cast throws if DataContext is later replaced by an object of another type.
        get => (RegionChangeDialogViewModel)DataContext!;
    }
}
