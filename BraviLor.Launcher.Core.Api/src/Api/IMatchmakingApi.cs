#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;

    using BraviLor.Launcher.Core.Api.Client;

    public interface IMatchmakingApi : IApi
    {
        MatchmakingApiEvents Events { get; }
        
        /// <summary>
        /// Allocate a coop server instance
        /// </summary>
        /// <param name="allocateCoopServerRequest"></param>
        /// <returns>Task of IAllocateCoopServerApiResponse</returns>
        System.Threading.Tasks.Task<IAllocateCoopServerApiResponse> AllocateCoopServerAsync(BraviLor.Launcher.Core.Api.Model.AllocateCoopServerRequest allocateCoopServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Allocate a coop server instance
        /// </summary>
        /// <param name="allocateCoopServerRequest"></param>
        /// <returns>Task of IAllocateCoopServerApiResponse?</returns>
        System.Threading.Tasks.Task<IAllocateCoopServerApiResponse?> AllocateCoopServerOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.AllocateCoopServerRequest allocateCoopServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Allocate a pvp server instance
        /// </summary>
        /// <param name="allocatePrivateServerRequest"></param>
        /// <returns>Task of IAllocatePvpServerApiResponse</returns>
        System.Threading.Tasks.Task<IAllocatePvpServerApiResponse> AllocatePvpServerAsync(BraviLor.Launcher.Core.Api.Model.AllocatePrivateServerRequest allocatePrivateServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Allocate a pvp server instance
        /// </summary>
        /// <param name="allocatePrivateServerRequest"></param>
        /// <returns>Task of IAllocatePvpServerApiResponse?</returns>
        System.Threading.Tasks.Task<IAllocatePvpServerApiResponse?> AllocatePvpServerOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.AllocatePrivateServerRequest allocatePrivateServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Join server
        /// </summary>
        /// <param name="joinPrivateServerRequest"></param>
        /// <returns>Task of IJoinServerApiResponse</returns>
        System.Threading.Tasks.Task<IJoinServerApiResponse> JoinServerAsync(BraviLor.Launcher.Core.Api.Model.JoinPrivateServerRequest joinPrivateServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Join server
        /// </summary>
        /// <param name="joinPrivateServerRequest"></param>
        /// <returns>Task of IJoinServerApiResponse?</returns>
        System.Threading.Tasks.Task<IJoinServerApiResponse?> JoinServerOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.JoinPrivateServerRequest joinPrivateServerRequest, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// response
        /// </summary>
        /// <returns>Task of IRegionsApiResponse</returns>
        System.Threading.Tasks.Task<IRegionsApiResponse> RegionsAsync(System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// response
        /// </summary>
        /// <returns>Task of IRegionsApiResponse?</returns>
        System.Threading.Tasks.Task<IRegionsApiResponse?> RegionsOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default);

    }
}
#pragma warning restore 1591
