using System.Net.Http;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;

#pragma warning disable CS1591 

namespace BraviLor.Launcher.Core.Api.Api
{
    public class MatchmakingApiEvents
    {
        /// <summary>
        /// Raised when AfterAllocateCoopServer is completed.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs>? OnAllocateCoopServer;

        /// <summary>
        /// Raised when OnErrorAllocateCoopServer is called.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs>? OnErrorAllocateCoopServer;
        
        /// <summary>
        /// Raises OnAllocateCoopServer when AllocateCoopServer returns.
        /// </summary>
        /// <param name="apiResponse">The response of the request.</param>
        internal void ExecuteOnAllocateCoopServer(MatchmakingApi.AllocateCoopServerApiResponse apiResponse)
        {
            OnAllocateCoopServer?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs(apiResponse)
            );
        }

        /// <summary>
        /// Raises OnErrorAllocateCoopServer.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorAllocateCoopServer(System.Exception exception)
        {
            OnErrorAllocateCoopServer?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs(exception)
            );
        }
        /// <summary>
        /// Raised when AfterAllocatePvpServer is completed.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs>? OnAllocatePvpServer;

        /// <summary>
        /// Raised when OnErrorAllocatePvpServer is called.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs>? OnErrorAllocatePvpServer;
        
        /// <summary>
        /// Raises OnAllocatePvpServer when AllocatePvpServer returns.
        /// </summary>
        /// <param name="apiResponse">The response of the request.</param>
        internal void ExecuteOnAllocatePvpServer(MatchmakingApi.AllocatePvpServerApiResponse apiResponse)
        {
            OnAllocatePvpServer?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs(apiResponse)
            );
        }

        /// <summary>
        /// Raises OnErrorAllocatePvpServer.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorAllocatePvpServer(System.Exception exception)
        {
            OnErrorAllocatePvpServer?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs(exception)
            );
        }
        /// <summary>
        /// Raised when AfterJoinServer is completed.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs>? OnJoinServer;

        /// <summary>
        /// Raised when OnErrorJoinServer is called.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs>? OnErrorJoinServer;
        
        /// <summary>
        /// Raises OnJoinServer when JoinServer returns.
        /// </summary>
        /// <param name="apiResponse">The response of the request.</param>
        internal void ExecuteOnJoinServer(MatchmakingApi.JoinServerApiResponse apiResponse)
        {
            OnJoinServer?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs(apiResponse)
            );
        }

        /// <summary>
        /// Raises OnErrorJoinServer.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorJoinServer(System.Exception exception)
        {
            OnErrorJoinServer?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs(exception)
            );
        }
        /// <summary>
        /// Raised when AfterRegions is completed.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs>? OnRegions;

        /// <summary>
        /// Raised when OnErrorRegions is called.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs>? OnErrorRegions;
        
        /// <summary>
        /// Raises OnRegions when Regions returns.
        /// </summary>
        /// <param name="apiResponse">The response of the request.</param>
        internal void ExecuteOnRegions(MatchmakingApi.RegionsApiResponse apiResponse)
        {
            OnRegions?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs(apiResponse)
            );
        }

        /// <summary>
        /// Raises OnErrorRegions.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorRegions(System.Exception exception)
        {
            OnErrorRegions?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs(exception)
            );
        }
    }
}
