/*
 * Backs the room details view, whose copy button's Click handler puts the bound room's invite code
 * on the window clipboard.
 */
using System;

using Avalonia.Interactivity;

using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views.Abstract;

namespace BraviLor.Launcher.Views.Wukong;

public partial class RoomDetailsView : InitializableComponent
{
    public RoomDetailsView()
    {
        InitializeComponent();
    }

    private async void CopyRoomCode(object sender, RoutedEventArgs e)
    {
        try {
            // A cast or clipboard exception is caught below, so the copy does nothing.
            var vm = (RoomViewModel)DataContext!;
            var topLevel = Avalonia.Controls.TopLevel.GetTopLevel(this);
            // The top level is null when the view is detached.
            if (topLevel?.Clipboard != null)
            {
                await topLevel.Clipboard.SetTextAsync(vm.InviteCode);
            }
        } catch {} 
    }
}
