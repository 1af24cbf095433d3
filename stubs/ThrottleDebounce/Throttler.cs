// Stand-in for the ThrottleDebounce package, which no registry here serves: only the members the
// launcher calls (SearchComponent throttles its search method group).
namespace ThrottleDebounce;

public static class Throttler
{
    /// <summary>
    /// Wraps func so it runs at most once per wait: the first call runs at once, and calls made
    /// during the window are folded into one trailing run with the latest argument.
    /// </summary>
    public static RateLimitedFunc<CancellationToken, Task> Throttle(Func<CancellationToken, Task> func, TimeSpan wait)
        => new(func, wait);
}
