/*
 * Code-behind for a two-button dialog that lets the user choose a game's install folder. The
 * constructor resolves a view model for the given game and assigns it as DataContext, which starts
 * the view model's async initialization in the background. The folder-picker handler writes the
 * chosen path into the view model and then calls Refresh. The markup binds FolderSelected to both the
 * path panel's visibility and the confirm button.
 */
using System.Threading.Tasks;
using AvaloniaDialogs.Views;
using BraviLor.Core.Helpers;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.ViewModels;
using Avalonia;
using Avalonia.Controls;
using BraviLor.Launcher.ViewModels.Dialogs;

namespace BraviLor.Launcher.Views.Dialogs;

public sealed partial class GamePathDialog : TwofoldDialog
{
    public GamePathDialog(Game game)
    {
        // Assigning DataContext here raises OnDataContextChanged, so initialization starts before
        // InitializeComponent loads the markup.
        DataContext = App.Services.GetServiceFromPartialArgs<GamePathDialogViewModel>(game);
        InitializeComponent();
    }
    
    protected override void OnDataContextChanged(System.EventArgs e)
    {
        base.OnDataContextChanged(e);

        if (DataContext is ViewModelBase vm)
        {
            // Run async initialization fire-and-forget
            _ = Task.Run(async () => await vm.InitializeAsync());
        }
    }
    
    /// <summary>
    /// The cast throws if DataContext is not a GamePathDialogViewModel.
    /// </summary>
    public GamePathDialogViewModel ViewModel => (GamePathDialogViewModel)DataContext!;
    
    #region EventHandlers
    
    private async void OpenFolderButton_Clicked(object sender, Avalonia.Interactivity.RoutedEventArgs args)
    {
        var topLevel = global::Avalonia.Controls.TopLevel.GetTopLevel(this);
            
        var storageProvider = topLevel.StorageProvider;
            
        var folderPicker = new global::Avalonia.Platform.Storage.FolderPickerOpenOptions
        {
            Title = BraviLor.Launcher.Localization.Resources.SetInstallationFolder,
            AllowMultiple = false,
            SuggestedFileName = "BlackMythWukong"
        };
            
        var result = await storageProvider.OpenFolderPickerAsync(folderPicker);
            
        // An empty result means no folder was chosen, so the previous SelectedFolder is kept, but
        // Refresh still runs.
        if (result.Count >= 1)
        {
            // LocalPath turns the folder's URI into a plain platform path rather than a file URI.
            ViewModel.SelectedFolder = result[0].Path.LocalPath;
        }

        ViewModel.Refresh();
    }
    
    #endregion
}
