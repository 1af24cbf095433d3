/*
 * Cancelling right after a step fails, whether with a Win32Exception or with another exception,
 * still lets PerformTasks' task finish with true.
 */
using System.ComponentModel;
using BraviLor.Launcher.ViewModels.Dialogs;
using Microsoft.Extensions.Logging.Abstractions;

namespace BraviLor.Tests.Launcher;

public class ProgressDialogTests
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public async Task Cancel_while_a_failed_step_s_error_shows_still_reports_the_run_stopped(bool win32Error)
    {
        using var progress = new ProgressDialogViewModel(CancellationToken.None, NullLogger<ProgressDialogViewModel>.Instance);
        Exception error = win32Error ? new Win32Exception(5) : new InvalidOperationException();

        var run = progress.PerformTasks([("Step", (_, _) => Task.FromException<bool>(error))]);
        // Cancel is called before the run is awaited.
        progress.Cancel();

        Assert.True(await run);
    }
}
