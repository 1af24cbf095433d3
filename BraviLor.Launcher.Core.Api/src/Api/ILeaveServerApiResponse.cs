/*
 * Types the leave server response; like the kick response, it declares four flags and no typed
 * payload interfaces, with NoContent for success.
 */
#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;
    using Microsoft.Extensions.DependencyInjection;

    using BraviLor.Launcher.Core.Api.Client;
    using BraviLor.Launcher.Core.Api.Model;

    public interface ILeaveServerApiResponse: BraviLor.Launcher.Core.Api.Client.IApiResponse
    {
        bool IsNoContent { get; }
        bool IsNotFound { get; }
        bool IsUnauthorized { get; }
        bool IsForbidden { get; }
    }
}
#pragma warning restore 1591
