/*
 * Hands out authorization tokens only after each one signals it is available again. Every token's
 * timer is started, and each TokenBecameAvailable event pushes that token into a bounded channel
 * that GetAsync reads from. The channel starts empty, so the first callers wait until some token
 * raises the event.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// An implementation of <see cref="TokenProvider{TTokenBase}"/> that requests tokens in a first-come-first-serve basis.
/// </summary>
/// <typeparam name="TTokenBase"></typeparam>
public class RateLimitProvider<TTokenBase> : TokenProvider<TTokenBase>
    where TTokenBase : TokenBase
{
    internal Dictionary<string, Channel<TTokenBase>> AvailableTokens { get; } = new Dictionary<string, Channel<TTokenBase>>();

    /// <summary>
    /// Instantiates a new instance of <see cref="RateLimitProvider{TTokenBase}" />.
    /// </summary>
    /// <param name="container"></param>
    public RateLimitProvider(TokenContainer<TTokenBase> container)
        : base(container.Tokens)
    {
        foreach (var token in _tokens)
        {
            // A token without its own Timeout gets a 40 millisecond cool-down.
            token.StartTimer(token.Timeout ?? TimeSpan.FromMilliseconds(40));
        }

        // Capacity equals the token count, so zero tokens makes BoundedChannelOptions throw
        // ArgumentOutOfRangeException. Under DropWrite, a write to a full channel is discarded
        // instead of waiting.
        var options = new BoundedChannelOptions(capacity: _tokens.Length)
        {
            FullMode = BoundedChannelFullMode.DropWrite,
        };

        // The empty string is the only key ever added, so every token feeds this one channel.
        AvailableTokens.Add(string.Empty, Channel.CreateBounded<TTokenBase>(options));

        foreach (var availableToken in AvailableTokens)
        {
            foreach (var token in _tokens)
            {
                token.TokenBecameAvailable += (sender) =>
                {
                    // The sender is cast back to TTokenBase; TryWrite does not block, so the event
                    // raiser never waits on readers.
                    availableToken.Value.Writer.TryWrite((TTokenBase)sender);
                };
            }
        }
    }

    internal override async ValueTask<TTokenBase> GetAsync(string header = "", CancellationToken cancellation = default)
    {
        // Any header other than the empty string fails this lookup and throws.
        if (!AvailableTokens.TryGetValue(header, out var availableToken))
        {
            throw new KeyNotFoundException($"Could not locate a token for header '{header}'.");
        }

        // Waits until a token is written; a cancelled token ends the wait with
        // OperationCanceledException.
        return await availableToken.Reader.ReadAsync(cancellation).ConfigureAwait(continueOnCapturedContext: false);
    }
}
