#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;

    using BraviLor.Launcher.Core.Api.Client;

    public interface IOauth2Api : IApi
    {
        Oauth2ApiEvents Events { get; }
        
        /// <summary>
        /// Discord OAuth2 callback endpoint
        /// </summary>
        /// <returns>Task of IDiscordCallbackApiResponse</returns>
        System.Threading.Tasks.Task<IDiscordCallbackApiResponse> DiscordCallbackAsync(System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Discord OAuth2 callback endpoint
        /// </summary>
        /// <returns>Task of IDiscordCallbackApiResponse?</returns>
        System.Threading.Tasks.Task<IDiscordCallbackApiResponse?> DiscordCallbackOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default);

    }
}
#pragma warning restore 1591
