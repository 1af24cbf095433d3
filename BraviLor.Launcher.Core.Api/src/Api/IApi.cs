/*
 * Base contract the Admin, Auth, Server and other API interfaces extend, exposing an HttpClient.
 */
#pragma warning disable 1591

namespace BraviLor.Launcher.Core.Api.Api
{
    using System = global::System;

    using BraviLor.Launcher.Core.Api.Client;

    public interface IApi
    {
        System.Net.Http.HttpClient HttpClient { get; }
    }
}
#pragma warning restore 1591
