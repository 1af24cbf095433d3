/*
 * Types the registration response: ok yields an AuthResult, while bad request carries a plain
 * string instead of an Error or ProblemDetails model.
 */
#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;
    using Microsoft.Extensions.DependencyInjection;

    using BraviLor.Launcher.Core.Api.Client;
    using BraviLor.Launcher.Core.Api.Model;

    public interface IRegisterApiResponse: BraviLor.Launcher.Core.Api.Client.IApiResponse, BraviLor.Launcher.Core.Api.Client.IBadRequest<string>, BraviLor.Launcher.Core.Api.Client.IOk<global::BraviLor.Launcher.Core.Api.Model.AuthResult>
    {
        /// <summary>
        /// Only these two outcomes are declared.
        /// </summary>
        bool IsBadRequest { get; }
        bool IsOk { get; }
    }
}
#pragma warning restore 1591
