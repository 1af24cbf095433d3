using System;
using Microsoft.Extensions.DependencyInjection;
using BraviLor.Launcher.Core.Api.Api;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// The implementation of <see cref="IApiFactory" />.
/// </summary>
public class ApiFactory : IApiFactory
{
    /// <summary>
    /// The service provider
    /// </summary>
    public IServiceProvider Services { get; }

    /// <summary>
    /// Initializes a new instance of the <see cref="ApiFactory" /> class.
    /// </summary>
    /// <param name="services"></param>
    public ApiFactory(IServiceProvider services)
    {
        Services = services;
    }

    /// <summary>
    /// Returns the registered implementation of <typeparamref name="IResult"/>.
    /// </summary>
    public IResult Create<IResult>() where IResult : IApi
    {
        return Services.GetRequiredService<IResult>();
    }
}
