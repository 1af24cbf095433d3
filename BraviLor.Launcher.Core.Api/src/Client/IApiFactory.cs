using BraviLor.Launcher.Core.Api.Api;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// An abstraction for a factory of ApiClients's and HttpClients's.
/// </summary>
public interface IApiFactory
{
    /// <summary>
    /// Creates an implementation by <see cref="BraviLor.Launcher.Core.Api.Api" /> using the provided <see cref="HttpClient" /> instance.
    /// </summary>
    /// <typeparam name="IResult">An implementation fo <see cref="IApi" />.</typeparam>
    /// <returns>An new instance of <see cref="IApi" />.</returns>
    IResult Create<IResult>() where IResult : IApi;
}
