/*
 * Types the regions response, whose ok payload is a List of RegionDto rather than a wrapper model.
 */
#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Microsoft.Extensions.DependencyInjection;

    using BraviLor.Launcher.Core.Api.Client;
    using BraviLor.Launcher.Core.Api.Model;

    /// <summary>
    /// Unauthorized and Forbidden are bare flags; no bad-request payload is declared.
    /// </summary>
    public interface IRegionsApiResponse: BraviLor.Launcher.Core.Api.Client.IApiResponse, BraviLor.Launcher.Core.Api.Client.IOk<global::System.Collections.Generic.List<global::BraviLor.Launcher.Core.Api.Model.RegionDto>>
    {
        bool IsOk { get; }
        bool IsUnauthorized { get; }
        bool IsForbidden { get; }
    }
}
#pragma warning restore 1591
