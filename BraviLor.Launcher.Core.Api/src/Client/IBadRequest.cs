using System.Diagnostics.CodeAnalysis;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Contract for responses with status code <see cref="System.Net.HttpStatusCode.BadRequest"/>.
/// </summary>
public interface IBadRequest<TType> : IApiResponse
{
    /// <summary>
    /// Returns true when the request succeeded with a status <see cref="System.Net.HttpStatusCode.BadRequest"/>
    /// </summary>
    /// <param name="result">The result object</param>
    /// <returns>true when the response status is <see cref="System.Net.HttpStatusCode.BadRequest"/></returns>
    bool TryBadRequest([NotNullWhen(true)] out TType result);

    /// <summary>
    /// Returns the result object when the request succeeded with a status <see cref="System.Net.HttpStatusCode.BadRequest"/>
    /// </summary>
    /// <returns><see cref="System.Net.HttpStatusCode.BadRequest"/></returns>
    TType BadRequest();
}
