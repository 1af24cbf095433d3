/*
 * Code-behind for the profile dialog: the constructor assigns the view model as data context, then
 * loads the markup, and the cancel button closes the dialog returning true.
 */
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using AvaloniaDialogs.Views;
using BraviLor.Launcher.ViewModels.Dialogs;
using System.Threading;

namespace BraviLor.Launcher.Views.Dialogs;

public sealed partial class UserProfileModal : BaseDialog<bool>
{
    public UserProfileModal(UserProfileModalViewModel vm, CancellationToken ct = default)
    {
        DataContext = vm;
        AvaloniaXamlLoader.Load(this);
    }

    private void ButtonCancel_Click(object? sender, RoutedEventArgs e)
    {
        Close(true);
    }
}
