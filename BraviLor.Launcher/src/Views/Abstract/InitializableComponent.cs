/*
 * Each time DataContext becomes a ViewModelBase, starts its InitializeAsync on the thread pool
 * without awaiting it, so every new view model is initialized.
 */
using System;
using System.Threading.Tasks;
using Avalonia.Controls;
using BraviLor.Launcher.ViewModels;

namespace BraviLor.Launcher.Views.Abstract;

public abstract class InitializableComponent : UserControl
{
    protected override void OnDataContextChanged(EventArgs e)
    {
        base.OnDataContextChanged(e);

        if (DataContext is ViewModelBase { } gameVm)
        {
            _ = Task.Run(async () => await gameVm.InitializeAsync());
        }
    }
}
