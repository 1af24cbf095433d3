/*
 * Types the current user lookup: ok yields a UserInfoResponse and bad request an Error.
 */
#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;
    using Microsoft.Extensions.DependencyInjection;

    using BraviLor.Launcher.Core.Api.Client;
    using BraviLor.Launcher.Core.Api.Model;

    public interface IGetCurrentUserApiResponse: BraviLor.Launcher.Core.Api.Client.IApiResponse, BraviLor.Launcher.Core.Api.Client.IOk<global::BraviLor.Launcher.Core.Api.Model.UserInfoResponse>, BraviLor.Launcher.Core.Api.Client.IBadRequest<global::BraviLor.Launcher.Core.Api.Model.Error>
    {
        /// <summary>
        /// Three flags and no Forbidden; Unauthorized has no typed payload of its own.
        /// </summary>
        bool IsOk { get; }
        bool IsBadRequest { get; }
        bool IsUnauthorized { get; }
    }
}
#pragma warning restore 1591
