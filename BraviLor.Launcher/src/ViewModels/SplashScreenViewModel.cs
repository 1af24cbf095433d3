/*
 * Runs the start-up steps one after another while the splash shows each step's description.
 * Closing the splash before they finish cancels them, and the run then ends with a
 * TaskCanceledException; once finished, the steps' token is never cancelled, so work they started
 * in the background keeps running. Any other failure of a step is logged and the next step runs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.ViewModels;

public partial class SplashScreenViewModel : ViewModelBase
{
    private readonly ILogger<SplashScreenViewModel> _logger;
    private readonly CancellationTokenSource _cts = new();
    private bool _finished;

    [ObservableProperty] private string _status = "";

    public SplashScreenViewModel(ILogger<SplashScreenViewModel> logger)
    {
        _logger = logger;
    }

    public async Task DoInitializationWork(params (string description, Func<CancellationToken, Task> work)[] steps)
    {
        foreach (var (description, work) in steps)
        {
            if (_cts.IsCancellationRequested)
                throw new TaskCanceledException();

            Status = description;
            try
            {
                await work(_cts.Token);
            }
            catch (OperationCanceledException) when (_cts.IsCancellationRequested)
            {
                throw new TaskCanceledException();
            }
            catch (Exception ex)
            {
                _logger.LogError(ex, "Start-up step {Description} failed", description);
            }
        }

        _finished = true;
    }

    public void Cancel()
    {
        if (!_finished)
            _cts.Cancel();
    }
}
