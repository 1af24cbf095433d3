/*
 * A token that a provider hands out in turn. Once its timer is started it signals availability on
 * every tick, so a provider receives it again after each use; a rate limit silences the signal
 * for a while.
 */
using System;
using System.Threading;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// The base for all tokens.
/// </summary>
public abstract class TokenBase
{
    private static readonly TimeSpan RateLimitPause = TimeSpan.FromSeconds(1);
    private DateTime _nextAvailable = DateTime.MinValue;
    private Timer? _timer;

    internal TimeSpan? Timeout { get; set; }

    internal delegate void TokenBecameAvailableEventHandler(object sender);

    internal event TokenBecameAvailableEventHandler? TokenBecameAvailable;

    /// <summary>
    /// Initialize a TokenBase object.
    /// </summary>
    /// <param name="timeout"></param>
    internal TokenBase(TimeSpan? timeout = null)
    {
        Timeout = timeout;
    }

    /// <summary>
    /// Starts signalling availability every <paramref name="timeout"/>.
    /// </summary>
    internal void StartTimer(TimeSpan timeout)
    {
        _timer = new Timer(OnTimer, null, TimeSpan.Zero, timeout);
    }

    /// <summary>
    /// Stops the token from being handed out for a while.
    /// </summary>
    public void BeginRateLimit()
    {
        _nextAvailable = DateTime.UtcNow + RateLimitPause;
    }

    private void OnTimer(object? state)
    {
        if (DateTime.UtcNow >= _nextAvailable)
            TokenBecameAvailable?.Invoke(this);
    }
}
