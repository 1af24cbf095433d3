using System;
using System.Net.Http;
using System.Net.Http.Headers;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// A token constructed from a token from a bearer token.
/// </summary>
public class BearerToken : TokenBase
{
    private string _raw;

    /// <summary>
    /// Constructs a BearerToken object.
    /// </summary>
    /// <param name="value"></param>
    /// <param name="timeout"></param>
    public BearerToken(string value, TimeSpan? timeout = null) : base(timeout)
    {
        _raw = value;
    }

    /// <summary>
    /// Places the token in the Authorization header; an empty token leaves the request as it is.
    /// </summary>
    /// <param name="request"></param>
    /// <param name="headerName"></param>
    public virtual void UseInHeader(HttpRequestMessage request, string headerName)
    {
        if (!string.IsNullOrEmpty(_raw))
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _raw);
    }
}
