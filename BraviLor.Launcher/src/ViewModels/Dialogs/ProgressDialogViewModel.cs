/*
 * Runs named steps in order for a progress dialog, showing each description, or messages a step
 * reports through its callback, in LoadingMessage. Cancel and the token given at construction both
 * trip the one source whose token every step receives. PerformTasks returns true when the run
 * stops early through cancellation, a step returning true, or an error, and false only when all
 * steps finish.
 */
using System.ComponentModel;
using System.Diagnostics;
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Localization;

namespace BraviLor.Launcher.ViewModels.Dialogs;

public sealed partial class ProgressDialogViewModel : ViewModelBase, IDisposable
{
    private readonly ILogger<ProgressDialogViewModel> _logger;

    [ObservableProperty] private string _loadingMessage = "";
    private readonly CancellationTokenSource _cts;
    private CancellationToken Ct => _cts.Token;

    public ProgressDialogViewModel(CancellationToken baseCt, ILogger<ProgressDialogViewModel> logger)
    {
        _logger = logger;
        _loadingMessage = "";
        // With None there is nothing to link, so a standalone source is made; otherwise the
        // caller's token cancels the steps too.
        _cts = baseCt == CancellationToken.None
            ? new CancellationTokenSource()
            : CancellationTokenSource.CreateLinkedTokenSource(baseCt);
    }

    public void Cancel()
    {
        LoadingMessage = Resources.Cancelled;
        _cts.Cancel();
    }

    public async Task<bool> PerformTasks(IEnumerable<(string description, Func<Action<string>, CancellationToken, Task<bool>> task)> tasks)
    {
        try
        {
            foreach (var (description, performTask) in tasks)
            {
                // Checked between steps, so a Cancel stops the run before the next step starts.
                if (_cts.IsCancellationRequested)
                {
                    LoadingMessage = Resources.Cancelled;
                    return true;
                }

                LoadingMessage = description;
                var stopwatch = Stopwatch.StartNew();
                bool finalState = await performTask(message => LoadingMessage = message, Ct);

                // A step returning true ends the run at once, shown as cancelled.
                if (finalState)
                {
                    LoadingMessage = Resources.Cancelled;
                    return finalState;
                }

                var elapsed = stopwatch.Elapsed;
                // Keeps each description up at least 500 ms: a step done in 120 ms waits 380 ms
                // more; this wait uses the token, so Cancel during it lands in the cancellation
                // handler.
                if (elapsed < TimeSpan.FromMilliseconds(500))
                    await Task.Delay(
                        TimeSpan.FromMilliseconds(500) - elapsed,
                        Ct); // Wait so the user has time to read the description
            }
        }
        catch (OperationCanceledException)
        {
            LoadingMessage = Resources.Cancelled;
            return true;
        }
        catch (Win32Exception e)
        {
            _logger.LogError(e, "Win32 error during progress dialog tasks");
            // Win32 errors show their own message, others a generic one, each for two seconds
            // (or until Cancel) before reporting true.
            LoadingMessage = e.Message;
            await Task.Delay(TimeSpan.FromSeconds(2), Ct).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
            return true;
        }
        catch (Exception e)
        {
            _logger.LogError(e, "Error during progress dialog tasks");
            LoadingMessage = Resources.AnUnexpectedErrorOccured;
            await Task.Delay(TimeSpan.FromSeconds(2), Ct).ConfigureAwait(ConfigureAwaitOptions.SuppressThrowing);
            return true;
        }

        return false;
    }

    public void Dispose()
    {
        _cts.Dispose();
    }
}
