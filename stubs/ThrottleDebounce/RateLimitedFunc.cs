// Stand-in for the ThrottleDebounce package, which no registry here serves: only the members the
// launcher calls (Invoke and Dispose of the throttled search).
namespace ThrottleDebounce;

public sealed class RateLimitedFunc<T, TResult> : IDisposable
{
    private readonly Func<T, TResult> _func;
    private readonly TimeSpan _wait;
    private readonly Timer _timer;
    private readonly object _lock = new();
    private bool _windowOpen;
    private bool _pending;
    private T _pendingArgument = default!;
    private TResult? _lastResult;
    private bool _disposed;

    internal RateLimitedFunc(Func<T, TResult> func, TimeSpan wait)
    {
        _func = func;
        _wait = wait;
        _timer = new Timer(_ => OnWindowEnd());
    }

    /// <summary>
    /// Runs func now when no window is open; otherwise schedules a trailing run with this argument
    /// and hands back the result of the latest run (default before any run).
    /// </summary>
    public TResult? Invoke(T argument)
    {
        lock (_lock)
        {
            if (_disposed)
                return _lastResult;
            if (_windowOpen)
            {
                _pending = true;
                _pendingArgument = argument;
                return _lastResult;
            }
            _windowOpen = true;
            _timer.Change(_wait, Timeout.InfiniteTimeSpan);
        }
        return Run(argument);
    }

    private TResult Run(T argument)
    {
        var result = _func(argument);
        lock (_lock)
            _lastResult = result;
        return result;
    }

    private void OnWindowEnd()
    {
        T argument;
        lock (_lock)
        {
            if (_disposed)
                return;
            if (!_pending)
            {
                _windowOpen = false;
                return;
            }
            // The trailing run opens a new window, so calls right after it are throttled too.
            _pending = false;
            argument = _pendingArgument;
            _timer.Change(_wait, Timeout.InfiniteTimeSpan);
        }
        Run(argument);
    }

    public void Dispose()
    {
        lock (_lock)
        {
            _disposed = true;
            _pending = false;
        }
        _timer.Dispose();
    }
}
