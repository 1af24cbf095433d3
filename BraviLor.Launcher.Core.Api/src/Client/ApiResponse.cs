/*
 * Base of every generated response: keeps the status, headers, raw body and timings of one HTTP
 * exchange, and the shared serializer options that the subclasses use to read the body.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Provides a non-generic contract for the ApiResponse wrapper.
/// </summary>
public class ApiResponse : IApiResponse
{
    /// <summary>
    /// The options the subclasses deserialize the raw content with.
    /// </summary>
    protected readonly JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// Construct the response using an HttpResponseMessage
    /// </summary>
    public ApiResponse(HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions)
    {
        StatusCode = httpResponseMessage.StatusCode;
        Headers = httpResponseMessage.Headers;
        IsSuccessStatusCode = httpResponseMessage.IsSuccessStatusCode;
        ReasonPhrase = httpResponseMessage.ReasonPhrase ?? string.Empty;
        RawContent = rawContent;
        Path = path;
        RequestUri = httpRequestMessage.RequestUri;
        RequestedAt = requestedAt;
        _jsonSerializerOptions = jsonSerializerOptions;
        DownloadedAt = DateTime.UtcNow;
    }

    /// <inheritdoc />
    public bool IsSuccessStatusCode { get; }

    /// <inheritdoc />
    public HttpStatusCode StatusCode { get; }

    /// <inheritdoc />
    public string RawContent { get; }

    /// <inheritdoc />
    public DateTime DownloadedAt { get; }

    /// <inheritdoc />
    public HttpResponseHeaders Headers { get; }

    /// <inheritdoc />
    public string Path { get; }

    /// <inheritdoc />
    public string ReasonPhrase { get; }

    /// <inheritdoc />
    public DateTime RequestedAt { get; }

    /// <inheritdoc />
    public Uri? RequestUri { get; }
}
