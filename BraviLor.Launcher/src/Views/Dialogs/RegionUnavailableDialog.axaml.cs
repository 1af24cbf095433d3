/*
 * Resolves a view model for the unavailable region from the app's service container, sets it as
 * the data context, then loads the dialog's markup.
 */
using AvaloniaDialogs.Views;
using BraviLor.Core.Helpers;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.ViewModels.Dialogs;

namespace BraviLor.Launcher.Views.Dialogs;

public sealed partial class RegionUnavailableDialog : TwofoldDialog
{
    public RegionUnavailableDialog(Region unavailableRegion)
    {
        DataContext = App.Services.GetServiceFromPartialArgs<RegionUnavailableDialogViewModel>(unavailableRegion);
        InitializeComponent();
    }

    /// <summary>
    /// Casts on every access and relies on DataContext still holding the view model set in the
    /// constructor.
    /// </summary>
    public RegionUnavailableDialogViewModel ViewModel => (RegionUnavailableDialogViewModel)DataContext!;
}
