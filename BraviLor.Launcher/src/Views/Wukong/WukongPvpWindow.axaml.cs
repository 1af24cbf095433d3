/*
 * Code-behind for the PvP page: it builds the layout and copies the view model's generated room
 * code to the clipboard.
 */
using System;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using BraviLor.Launcher.ViewModels.Wukong;
using BraviLor.Launcher.Views.Abstract;

namespace BraviLor.Launcher.Views.Wukong;

public partial class WukongPvpWindow: GamePage
{
    /// <summary>
    /// Initializes a new instance of the <see cref="WukongPvpWindow"/> class.
    /// </summary>
    public WukongPvpWindow()
    {
        InitializeComponent();
    }
    
    private async void CopyRoomCode(object? sender, RoutedEventArgs e)
    {
        // A wrong-type DataContext or a missing top level or clipboard throws here and is
        // swallowed, so the click does nothing.
        try
        {
            var viewModel = (WukongPvpViewModel)DataContext!;
            await TopLevel.GetTopLevel(this)!.Clipboard!.SetTextAsync(viewModel.NewJoinCode);
        }
        catch { }
    }
}
