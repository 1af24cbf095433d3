using System;
using System.Net;
using System.Net.Http.Headers;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Contract for all api responses.
/// </summary>
public interface IApiResponse
{
    /// <summary>
    /// Indicates whether the rest api server provided a successful response.
    /// </summary>
    /// <value>bool</value>
    bool IsSuccessStatusCode { get; }

    /// <summary>
    /// The status code returned from the rest api server.
    /// </summary>
    /// <value>HttpStatusCode</value>
    HttpStatusCode StatusCode { get; }

    /// <summary>
    /// Contains the entire message returned from the rest api server.
    /// </summary>
    /// <value>string</value>
    string RawContent { get; }

    /// <summary>
    /// The <see cref="DateTime.Now" /> timestamp of when the response was downloaded.
    /// </summary>
    /// <value>The <see cref="DateTime" /> timestamp of when the response was downloaded.</value>
    DateTime DownloadedAt { get; }

    HttpResponseHeaders Headers { get; }

    string Path { get; }

    string ReasonPhrase { get; }

    /// <summary>
    /// The <see cref="DateTime.Now" /> timestamp of when the response was requested.
    /// </summary>
    /// <value>The <see cref="DateTime" /> timestamp of when the response was requested.</value>
    DateTime RequestedAt { get; }

    Uri? RequestUri { get; }
}
