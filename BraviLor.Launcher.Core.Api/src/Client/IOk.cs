using System.Diagnostics.CodeAnalysis;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Contract for responses with status code <see cref="System.Net.HttpStatusCode.OK"/>.
/// </summary>
public interface IOk<TType> : IApiResponse
{
    /// <summary>
    /// Returns true when the request succeeded with a status <see cref="System.Net.HttpStatusCode.OK"/>
    /// </summary>
    /// <param name="result">The result object</param>
    /// <returns>true when the response status is <see cref="System.Net.HttpStatusCode.OK"/></returns>
    bool TryOk([NotNullWhen(true)] out TType result);

    /// <summary>
    /// Returns the result object when the request succeeded with a status <see cref="System.Net.HttpStatusCode.OK"/>
    /// </summary>
    /// <returns><see cref="System.Net.HttpStatusCode.OK"/></returns>
    TType Ok();
}
