// Stand-in for the AvaloniaDialogs package, which no registry here serves: only the members the
// launcher calls (ShowAsync, Close(result) and the XAML roots BaseDialog<Boolean>).
using Avalonia.Controls;
using Avalonia.Data;

namespace AvaloniaDialogs.Views;

/// <summary>
/// A dialog shown over the content of a window's ReactiveDialogHost. It never sets its own
/// DataContext, so subclasses keep theirs.
/// </summary>
public abstract class BaseDialog : UserControl
{
    /// <summary>
    /// Ends the dialog with no result (a click away from it).
    /// </summary>
    internal abstract void CloseWithoutValue();
}

public abstract class BaseDialog<TResult> : BaseDialog
{
    private readonly TaskCompletionSource<Optional<TResult>> _result =
        new(TaskCreationOptions.RunContinuationsAsynchronously);

    private ReactiveDialogHost? _host;

    /// <summary>
    /// Shows the dialog in the dialog host of the active window and completes with the value
    /// passed to Close, or with no value when the dialog is dismissed. A dialog closed before it
    /// is shown (as in its own OnInitialized) is not shown and completes at once.
    /// </summary>
    public Task<Optional<TResult>> ShowAsync()
    {
        if (!_result.Task.IsCompleted && _host is null)
        {
            _host = ReactiveDialogHost.ForActiveWindow();
            _host.Open(this);
        }
        return _result.Task;
    }

    protected void Close(TResult result) => Finish(new Optional<TResult>(result));

    internal override void CloseWithoutValue() => Finish(Optional<TResult>.Empty);

    private void Finish(Optional<TResult> result)
    {
        if (_result.Task.IsCompleted)
            return;
        _host?.Remove(this);
        _result.SetResult(result);
    }
}
