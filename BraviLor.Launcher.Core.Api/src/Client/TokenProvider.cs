using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// A class which will provide tokens.
/// </summary>
public abstract class TokenProvider<TTokenBase> where TTokenBase : TokenBase
{
    /// <summary>
    /// The array of tokens.
    /// </summary>
    protected TTokenBase[] _tokens;

    internal abstract ValueTask<TTokenBase> GetAsync(string header = "", CancellationToken cancellation = default);

    /// <summary>
    /// Instantiates a TokenProvider.
    /// </summary>
    /// <param name="tokens"></param>
    public TokenProvider(IEnumerable<TTokenBase> tokens)
    {
        _tokens = tokens.ToArray();
    }
}
