/*
 * Runs the given labelled jobs through the view model as soon as the dialog initializes, then
 * closes the dialog with their result. The cancel button only forwards to the view model. A
 * cancellation exception that reaches OnInitialized closes the dialog with true, and any other
 * exception is logged and closes it with false.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Interactivity;
using AvaloniaDialogs.Views;
using global::BraviLor.Launcher.Localization;
using global::BraviLor.Launcher.ViewModels.Dialogs;
using Microsoft.Extensions.Logging;
using BraviLor.Core.Helpers;

namespace BraviLor.Launcher.Views.Dialogs;

public sealed partial class ProgressDialog : BaseDialog<bool>
{
    /// <summary>
    /// Each job gets an Action&lt;string&gt; callback and a CancellationToken, and returns success
    /// as a bool.
    /// </summary>
    private readonly IEnumerable<(string label, Func<Action<string>, CancellationToken, Task<bool>> task)> _tasks;
    private readonly ILogger _logger;



    public ProgressDialog(
    IEnumerable<(string label, Func<Action<string>, CancellationToken, Task<bool>> task)> tasks, ILogger logger,          CancellationToken ct = default)
    {
        _tasks = tasks;
        _logger = logger;
        // ViewModel casts DataContext without a check, so it must be set before OnInitialized
        // runs. ct is passed into the view model's resolution.
        DataContext = InjectionHelper.GetServiceFromPartialArgs<ProgressDialogViewModel>(App.Services, ct);
        InitializeComponent();
    }

    private ProgressDialogViewModel ViewModel => (ProgressDialogViewModel)DataContext!;

    private void ButtonCancel_Click(object? sender, RoutedEventArgs e)
    {
        ViewModel.Cancel();
    }


    /// <summary>
    /// No caller awaits this async void method, so every path inside the try/catch ends in a Close
    /// call.
    /// </summary>
    protected override async void OnInitialized()
    {
        try
        {
            base.OnInitialized();

            var taskResult = await ViewModel.PerformTasks(_tasks);

            Close(taskResult);
        }
        catch (OperationCanceledException)
        {
            _logger.LogDebug("Progress dialog operation was cancelled by user");
            Close(true); // User-initiated cancellation - not an error
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Error during progress dialog operation");
            Close(false);
        }
    }
}
