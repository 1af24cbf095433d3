#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;

    using BraviLor.Launcher.Core.Api.Client;

    public interface IModsApi : IApi
    {
        ModsApiEvents Events { get; }
        
        /// <summary>
        /// Get files for a loader version and mod version
        /// </summary>
        /// <param name="loaderVersion"></param>
        /// <param name="modVersion"></param>
        /// <returns>Task of IGetWukongMpModFilesApiResponse</returns>
        System.Threading.Tasks.Task<IGetWukongMpModFilesApiResponse> GetWukongMpModFilesAsync(string loaderVersion, string modVersion, System.Threading.CancellationToken cancellationToken = default);

        /// <summary>
        /// Get files for a loader version and mod version
        /// </summary>
        /// <param name="loaderVersion"></param>
        /// <param name="modVersion"></param>
        /// <returns>Task of IGetWukongMpModFilesApiResponse?</returns>
        System.Threading.Tasks.Task<IGetWukongMpModFilesApiResponse?> GetWukongMpModFilesOrDefaultAsync(string loaderVersion, string modVersion, System.Threading.CancellationToken cancellationToken = default);

    }
}
#pragma warning restore 1591
