/*
 * Base of every view model: change notification from the toolkit's ObservableObject and an
 * initialization step that views start once their data context is set.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace BraviLor.Launcher.ViewModels;

public abstract class ViewModelBase : ObservableObject
{
    public virtual Task InitializeAsync(CancellationToken ct = default) => Task.CompletedTask;
}
