/*
 * Collects tokens at startup for a token provider to read. The parameterless constructor leaves an
 * empty list, and the other copies the given sequence once, so later changes to that source are
 * not reflected.
 */
using System.Collections.Generic;
using System.Linq;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Used to register tokens during startup.
/// </summary>
public sealed class TokenContainer<TTokenBase> where TTokenBase : TokenBase
{
    /// <summary>
    /// Instantiates a new <see cref="TokenContainer{TTokenBase}"/> without any tokens.
    /// </summary>
    public TokenContainer()
    {
    }

    /// <summary>
    /// Instantiates a new <see cref="TokenContainer{TTokenBase}"/> with specified tokens.
    /// </summary>
    /// <param name="tokens"></param>
    public TokenContainer(IEnumerable<TTokenBase> tokens)
    {
        Tokens = tokens.ToList();
    }

    /// <summary>
    /// Tokens to be registered.
    /// </summary>
    public List<TTokenBase> Tokens { get; } = new List<TTokenBase>();
}
