using Microsoft.Extensions.DependencyInjection;

namespace BraviLor.Core.Helpers;

public static class InjectionHelper
{
    /// <summary>
    /// Builds a T whose constructor takes the given arguments and gets its other parameters from
    /// the service provider.
    /// </summary>
    public static T GetServiceFromPartialArgs<T>(this IServiceProvider serviceProvider, params object[] args)
        => ActivatorUtilities.CreateInstance<T>(serviceProvider, args);
}
