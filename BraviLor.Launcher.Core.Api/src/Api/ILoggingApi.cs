/*
 * Declares the logging API, which fetches a log upload link in two forms: one whose task result is
 * non-nullable and an OrDefault form whose result is nullable.
 */
#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;

    using BraviLor.Launcher.Core.Api.Client;

    /// <summary>
    /// Inherits the HttpClient property from IApi.
    /// </summary>
    public interface ILoggingApi : IApi
    {
        /// <summary>
        /// Events for this API are exposed through LoggingApiEvents.
        /// </summary>
        LoggingApiEvents Events { get; }
        
        /// <returns>Task of IGetLogsUploadLinkApiResponse</returns>
        System.Threading.Tasks.Task<IGetLogsUploadLinkApiResponse> GetLogsUploadLinkAsync(System.Threading.CancellationToken cancellationToken = default);

        /// <returns>Task of IGetLogsUploadLinkApiResponse?</returns>
        System.Threading.Tasks.Task<IGetLogsUploadLinkApiResponse?> GetLogsUploadLinkOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default);

    }
}
#pragma warning restore 1591
