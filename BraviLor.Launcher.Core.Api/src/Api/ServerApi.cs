using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Launcher.Core.Api.Api;

/// <summary>
/// Represents a collection of functions to interact with the API endpoints
/// </summary>
public sealed class ServerApi : IServerApi, IApi
{
    private JsonSerializerOptions _jsonSerializerOptions;

    /// <summary>
    /// The logger factory
    /// </summary>
    public ILoggerFactory LoggerFactory { get; }

    /// <summary>
    /// The logger
    /// </summary>
    public ILogger<ServerApi> Logger { get; }

    /// <summary>
    /// An <see cref="HttpClient"/> instance
    /// </summary>
    /// <value><see cref="HttpClient"/></value>
    public HttpClient HttpClient { get; }

    /// <summary>
    /// An instance of the multicaster for all events associated with this API.
    /// </summary>
    /// <value><see cref="ServerApiEvents"/></value>
    public ServerApiEvents Events { get; }

    /// <summary>
    /// The <see cref="TokenProvider{BearerToken}"/> used allows for the dynamic retrieval of tokens.
    /// </summary>
    /// <value><see cref="TokenProvider{BearerToken}"/></value>
    public TokenProvider<BearerToken> BearerTokenProvider { get; }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="AcceptInviteToServerAsync"/>.
    /// </summary>
    public class AcceptInviteToServerApiResponse : ApiResponse, IAcceptInviteToServerApiResponse, Client.IOk<BraviLor.Launcher.Core.Api.Model.AcceptInviteToServerResponse>, Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<AcceptInviteToServerApiResponse> Logger { get; }

        public AcceptInviteToServerApiResponse(ILogger<AcceptInviteToServerApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>, else null</returns>
        public AcceptInviteToServerResponse? Ok()
        {
            if (!IsOk)
            {
                return null;
            }

            return JsonSerializer.Deserialize<AcceptInviteToServerResponse>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is OK, otherwise false</returns>
        public bool TryOk([NotNullWhen(true)] out AcceptInviteToServerResponse? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>, else null</returns>
        public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
        {
            if (!IsBadRequest)
            {
                return null;
            }

            return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is BadRequest, otherwise false</returns>
        public bool TryBadRequest([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="CreateServerAsync"/>.
    /// </summary>
    public class CreateServerApiResponse : ApiResponse, ICreateServerApiResponse, Client.IOk<BraviLor.Launcher.Core.Api.Model.CreateServerResponse>, Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<CreateServerApiResponse> Logger { get; }

        public CreateServerApiResponse(ILogger<CreateServerApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>, else null</returns>
        public CreateServerResponse? Ok()
        {
            if (!IsOk)
            {
                return null;
            }

            return JsonSerializer.Deserialize<CreateServerResponse>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is OK, otherwise false</returns>
        public bool TryOk([NotNullWhen(true)] out CreateServerResponse? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>, else null</returns>
        public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
        {
            if (!IsBadRequest)
            {
                return null;
            }

            return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is BadRequest, otherwise false</returns>
        public bool TryBadRequest([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="DeleteServerAsync"/>.
    /// </summary>
    public class DeleteServerApiResponse : ApiResponse, IDeleteServerApiResponse, Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<DeleteServerApiResponse> Logger { get; }

        public DeleteServerApiResponse(ILogger<DeleteServerApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.NoContent"/>
        /// </summary>
        public bool IsNoContent => HttpStatusCode.NoContent == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.NotFound"/>
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>, else null</returns>
        public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
        {
            if (!IsBadRequest)
            {
                return null;
            }

            return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is BadRequest, otherwise false</returns>
        public bool TryBadRequest([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="DownloadServerFileAsync"/>.
    /// </summary>
    public class DownloadServerFileApiResponse : ApiResponse, IDownloadServerFileApiResponse, Client.IOk<BraviLor.Launcher.Core.Api.Model.DownloadServerFileResponse>, Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<DownloadServerFileApiResponse> Logger { get; }

        public DownloadServerFileApiResponse(ILogger<DownloadServerFileApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>, else null</returns>
        public DownloadServerFileResponse? Ok()
        {
            if (!IsOk)
            {
                return null;
            }

            return JsonSerializer.Deserialize<DownloadServerFileResponse>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is OK, otherwise false</returns>
        public bool TryOk([NotNullWhen(true)] out DownloadServerFileResponse? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>, else null</returns>
        public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
        {
            if (!IsBadRequest)
            {
                return null;
            }

            return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is BadRequest, otherwise false</returns>
        public bool TryBadRequest([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="GenerateInviteToServerAsync"/>.
    /// </summary>
    public class GenerateInviteToServerApiResponse : ApiResponse, IGenerateInviteToServerApiResponse, Client.IOk<BraviLor.Launcher.Core.Api.Model.GenerateInviteToServerResponse>, Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<GenerateInviteToServerApiResponse> Logger { get; }

        public GenerateInviteToServerApiResponse(ILogger<GenerateInviteToServerApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>, else null</returns>
        public GenerateInviteToServerResponse? Ok()
        {
            if (!IsOk)
            {
                return null;
            }

            return JsonSerializer.Deserialize<GenerateInviteToServerResponse>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is OK, otherwise false</returns>
        public bool TryOk([NotNullWhen(true)] out GenerateInviteToServerResponse? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>, else null</returns>
        public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
        {
            if (!IsBadRequest)
            {
                return null;
            }

            return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is BadRequest, otherwise false</returns>
        public bool TryBadRequest([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="GetServerFileUploadLinkAsync"/>.
    /// </summary>
    public class GetServerFileUploadLinkApiResponse : ApiResponse, IGetServerFileUploadLinkApiResponse, Client.IOk<string>, Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<GetServerFileUploadLinkApiResponse> Logger { get; }

        public GetServerFileUploadLinkApiResponse(ILogger<GetServerFileUploadLinkApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>, else null</returns>
        public string? Ok()
        {
            if (!IsOk)
            {
                return null;
            }

            return JsonSerializer.Deserialize<string>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is OK, otherwise false</returns>
        public bool TryOk([NotNullWhen(true)] out string? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>, else null</returns>
        public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
        {
            if (!IsBadRequest)
            {
                return null;
            }

            return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is BadRequest, otherwise false</returns>
        public bool TryBadRequest([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="GetServersAsync"/>.
    /// </summary>
    public class GetServersApiResponse : ApiResponse, IGetServersApiResponse, Client.IOk<BraviLor.Launcher.Core.Api.Model.GetServersResponse>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<GetServersApiResponse> Logger { get; }

        public GetServersApiResponse(ILogger<GetServersApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>, else null</returns>
        public GetServersResponse? Ok()
        {
            if (!IsOk)
            {
                return null;
            }

            return JsonSerializer.Deserialize<GetServersResponse>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is OK, otherwise false</returns>
        public bool TryOk([NotNullWhen(true)] out GetServersResponse? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="GetWorldSaveFileUploadLinkAsync"/>.
    /// </summary>
    public class GetWorldSaveFileUploadLinkApiResponse : ApiResponse, IGetWorldSaveFileUploadLinkApiResponse, Client.IOk<string>, Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<GetWorldSaveFileUploadLinkApiResponse> Logger { get; }

        public GetWorldSaveFileUploadLinkApiResponse(ILogger<GetWorldSaveFileUploadLinkApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>
        /// </summary>
        public bool IsOk => HttpStatusCode.OK == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/>, else null</returns>
        public string? Ok()
        {
            if (!IsOk)
            {
                return null;
            }

            return JsonSerializer.Deserialize<string>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.OK"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is OK, otherwise false</returns>
        public bool TryOk([NotNullWhen(true)] out string? result)
        {
            result = null;
            try
            {
                result = Ok();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.OK);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>, else null</returns>
        public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
        {
            if (!IsBadRequest)
            {
                return null;
            }

            return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is BadRequest, otherwise false</returns>
        public bool TryBadRequest([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="KickMemberAsync"/>.
    /// </summary>
    public class KickMemberApiResponse : ApiResponse, IKickMemberApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<KickMemberApiResponse> Logger { get; }

        public KickMemberApiResponse(ILogger<KickMemberApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.NoContent"/>
        /// </summary>
        public bool IsNoContent => HttpStatusCode.NoContent == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.NotFound"/>
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="LeaveServerAsync"/>.
    /// </summary>
    public class LeaveServerApiResponse : ApiResponse, ILeaveServerApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<LeaveServerApiResponse> Logger { get; }

        public LeaveServerApiResponse(ILogger<LeaveServerApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.NoContent"/>
        /// </summary>
        public bool IsNoContent => HttpStatusCode.NoContent == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.NotFound"/>
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="UpdateServerAsync"/>.
    /// </summary>
    public class UpdateServerApiResponse : ApiResponse, IUpdateServerApiResponse
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<UpdateServerApiResponse> Logger { get; }

        public UpdateServerApiResponse(ILogger<UpdateServerApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.NoContent"/>
        /// </summary>
        public bool IsNoContent => HttpStatusCode.NoContent == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.NotFound"/>
        /// </summary>
        public bool IsNotFound => HttpStatusCode.NotFound == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// A class representing an <see cref="ApiResponse"/> for <see cref="UploadServerFileAsync"/>.
    /// </summary>
    public class UploadServerFileApiResponse : ApiResponse, IUploadServerFileApiResponse, Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
    {
        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<UploadServerFileApiResponse> Logger { get; }

        public UploadServerFileApiResponse(ILogger<UploadServerFileApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
        {
            Logger = logger;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.NoContent"/>
        /// </summary>
        public bool IsNoContent => HttpStatusCode.NoContent == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>
        /// </summary>
        public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

        /// <summary>
        /// Returns the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns null.
        /// </summary>
        /// <returns>The data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/>, else null</returns>
        public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
        {
            if (!IsBadRequest)
            {
                return null;
            }

            return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions);
        }

        /// <summary>
        /// Tries to return the data model if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.BadRequest"/> otherwise returns false.
        /// </summary>
        /// <param name="result">The result, if successful, otherwise null</param>
        /// <returns>True if the status is BadRequest, otherwise false</returns>
        public bool TryBadRequest([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
        {
            result = null;
            try
            {
                result = BadRequest();
            }
            catch (Exception e)
            {
                OnDeserializationErrorDefaultImplementation(e, HttpStatusCode.BadRequest);
            }
            return result != null;
        }

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Unauthorized"/>
        /// </summary>
        public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

        /// <summary>
        /// Returns true if <see cref="HttpResponseMessage.StatusCode"/> is <see cref="HttpStatusCode.Forbidden"/>
        /// </summary>
        public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;

        private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
        {
            Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
        }
    }

    /// <summary>
    /// Constructs a new instance of <see cref="ServerApi"/> using the provided
    /// <see cref="HttpClient"/> instance. This mechanism allows for HttpClient
    /// to be managed externally, for example using IHttpClientFactory. Your
    /// HttpClient instance requires its BaseAddress value to be non null.
    /// </summary>
    /// <param name="serverApiEvents">An instance of the multicaster for all events associated with this API.</param>
    /// <param name="bearerTokenProvider">The <see cref="TokenProvider{BearerToken}"/> used allows for the dynamic retrieval of tokens.</param>
    public ServerApi(ILogger<ServerApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, ServerApiEvents serverApiEvents, TokenProvider<BearerToken> bearerTokenProvider)
    {
        _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
        LoggerFactory = loggerFactory;
        Logger = LoggerFactory.CreateLogger<ServerApi>();
        HttpClient = httpClient;
        Events = serverApiEvents;
        BearerTokenProvider = bearerTokenProvider;
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateAcceptInviteToServer(AcceptInviteToServerRequest acceptInviteToServerRequest)
    {
        if (acceptInviteToServerRequest == null)
            throw new ArgumentNullException(nameof(acceptInviteToServerRequest));
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterAcceptInviteToServerDefaultImplementation(IAcceptInviteToServerApiResponse apiResponseLocalVar, AcceptInviteToServerRequest acceptInviteToServerRequest)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorAcceptInviteToServerDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, AcceptInviteToServerRequest acceptInviteToServerRequest)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IAcceptInviteToServerApiResponse"/></returns>
    public async Task<IAcceptInviteToServerApiResponse?> AcceptInviteToServerOrDefaultAsync(AcceptInviteToServerRequest acceptInviteToServerRequest, CancellationToken cancellationToken = default)
    {
        try
        {
            return await AcceptInviteToServerAsync(acceptInviteToServerRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IAcceptInviteToServerApiResponse"/></returns>
    public async Task<IAcceptInviteToServerApiResponse?> AcceptInviteToServerAsync(AcceptInviteToServerRequest acceptInviteToServerRequest, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateAcceptInviteToServer(acceptInviteToServerRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/invite/accept" : HttpClient.BaseAddress.AbsolutePath + "/api/server/invite/accept";

                if ((object)acceptInviteToServerRequest is Stream stream)
                    httpRequestMessageLocalVar.Content = new StreamContent(stream);
                else
                    httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(acceptInviteToServerRequest, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType((new string[] { "application/json" }));
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept((new string[] { "application/json" }));
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new AcceptInviteToServerApiResponse(LoggerFactory.CreateLogger<AcceptInviteToServerApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/invite/accept", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterAcceptInviteToServerDefaultImplementation(apiResponseLocalVar, acceptInviteToServerRequest);

                    Events.ExecuteOnAcceptInviteToServer(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorAcceptInviteToServerDefaultImplementation(exception, "/api/server/invite/accept", uriBuilderLocalVar.Path, acceptInviteToServerRequest);
            Events.ExecuteOnErrorAcceptInviteToServer(exception);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateCreateServer(CreateServerRequest createServerRequest)
    {
        if (createServerRequest == null)
            throw new ArgumentNullException(nameof(createServerRequest));
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterCreateServerDefaultImplementation(ICreateServerApiResponse apiResponseLocalVar, CreateServerRequest createServerRequest)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorCreateServerDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, CreateServerRequest createServerRequest)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ICreateServerApiResponse"/></returns>
    public async Task<ICreateServerApiResponse?> CreateServerOrDefaultAsync(CreateServerRequest createServerRequest, CancellationToken cancellationToken = default)
    {
        try
        {
            return await CreateServerAsync(createServerRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ICreateServerApiResponse"/></returns>
    public async Task<ICreateServerApiResponse?> CreateServerAsync(CreateServerRequest createServerRequest, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateCreateServer(createServerRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/create" : HttpClient.BaseAddress.AbsolutePath + "/api/server/create";

                if ((object)createServerRequest is Stream stream)
                    httpRequestMessageLocalVar.Content = new StreamContent(stream);
                else
                    httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(createServerRequest, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType((new string[] { "application/json" }));
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = ClientUtils.SelectHeaderAccept((new string[] { "application/json" }));
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new CreateServerApiResponse(LoggerFactory.CreateLogger<CreateServerApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/create", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterCreateServerDefaultImplementation(apiResponseLocalVar, createServerRequest);

                    Events.ExecuteOnCreateServer(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorCreateServerDefaultImplementation(exception, "/api/server/create", uriBuilderLocalVar.Path, createServerRequest);
            Events.ExecuteOnErrorCreateServer(exception);
            throw;
        }
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterDeleteServerDefaultImplementation(IDeleteServerApiResponse apiResponseLocalVar, int serverId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorDeleteServerDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int serverId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IDeleteServerApiResponse"/></returns>
    public async Task<IDeleteServerApiResponse?> DeleteServerOrDefaultAsync(int serverId, CancellationToken cancellationToken = default)
    {
        try
        {
            return await DeleteServerAsync(serverId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IDeleteServerApiResponse"/></returns>
    public async Task<IDeleteServerApiResponse?> DeleteServerAsync(int serverId, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/{ServerId}" : HttpClient.BaseAddress.AbsolutePath + "/api/server/{ServerId}";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BServerId%7D", System.Uri.EscapeDataString(serverId.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? acceptLocalVar = ClientUtils.SelectHeaderAccept((new string[] { "application/json" }));
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Delete;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new DeleteServerApiResponse(LoggerFactory.CreateLogger<DeleteServerApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/{ServerId}", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterDeleteServerDefaultImplementation(apiResponseLocalVar, serverId);

                    Events.ExecuteOnDeleteServer(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorDeleteServerDefaultImplementation(exception, "/api/server/{ServerId}", uriBuilderLocalVar.Path, serverId);
            Events.ExecuteOnErrorDeleteServer(exception);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateDownloadServerFile(string fileName)
    {
        if (fileName == null)
            throw new ArgumentNullException(nameof(fileName));
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterDownloadServerFileDefaultImplementation(IDownloadServerFileApiResponse apiResponseLocalVar, int serverId, string fileName)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorDownloadServerFileDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int serverId, string fileName)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IDownloadServerFileApiResponse"/></returns>
    public async Task<IDownloadServerFileApiResponse?> DownloadServerFileOrDefaultAsync(int serverId, string fileName, CancellationToken cancellationToken = default)
    {
        try
        {
            return await DownloadServerFileAsync(serverId, fileName, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IDownloadServerFileApiResponse"/></returns>
    public async Task<IDownloadServerFileApiResponse?> DownloadServerFileAsync(int serverId, string fileName, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateDownloadServerFile(fileName);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/{ServerId}/files/{FileName}" : HttpClient.BaseAddress.AbsolutePath + "/api/server/{ServerId}/files/{FileName}";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BServerId%7D", System.Uri.EscapeDataString(serverId.ToString()));
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BFileName%7D", System.Uri.EscapeDataString(fileName.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? acceptLocalVar = ClientUtils.SelectHeaderAccept((new string[] { "application/json" }));
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new DownloadServerFileApiResponse(LoggerFactory.CreateLogger<DownloadServerFileApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/{ServerId}/files/{FileName}", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterDownloadServerFileDefaultImplementation(apiResponseLocalVar, serverId, fileName);

                    Events.ExecuteOnDownloadServerFile(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorDownloadServerFileDefaultImplementation(exception, "/api/server/{ServerId}/files/{FileName}", uriBuilderLocalVar.Path, serverId, fileName);
            Events.ExecuteOnErrorDownloadServerFile(exception);
            throw;
        }
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterGenerateInviteToServerDefaultImplementation(IGenerateInviteToServerApiResponse apiResponseLocalVar, int serverId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorGenerateInviteToServerDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int serverId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGenerateInviteToServerApiResponse"/></returns>
    public async Task<IGenerateInviteToServerApiResponse?> GenerateInviteToServerOrDefaultAsync(int serverId, CancellationToken cancellationToken = default)
    {
        try
        {
            return await GenerateInviteToServerAsync(serverId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGenerateInviteToServerApiResponse"/></returns>
    public async Task<IGenerateInviteToServerApiResponse?> GenerateInviteToServerAsync(int serverId, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/{ServerId}/invite-code" : HttpClient.BaseAddress.AbsolutePath + "/api/server/{ServerId}/invite-code";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BServerId%7D", System.Uri.EscapeDataString(serverId.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? acceptLocalVar = ClientUtils.SelectHeaderAccept((new string[] { "application/json" }));
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new GenerateInviteToServerApiResponse(LoggerFactory.CreateLogger<GenerateInviteToServerApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/{ServerId}/invite-code", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterGenerateInviteToServerDefaultImplementation(apiResponseLocalVar, serverId);

                    Events.ExecuteOnGenerateInviteToServer(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorGenerateInviteToServerDefaultImplementation(exception, "/api/server/{ServerId}/invite-code", uriBuilderLocalVar.Path, serverId);
            Events.ExecuteOnErrorGenerateInviteToServer(exception);
            throw;
        }
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterGetServerFileUploadLinkDefaultImplementation(IGetServerFileUploadLinkApiResponse apiResponseLocalVar, int serverId, FileType kind, Option<string?> userGuid)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorGetServerFileUploadLinkDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int serverId, FileType kind, Option<string?> userGuid)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="userGuid">User unique identifier (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetServerFileUploadLinkApiResponse"/></returns>
    public async Task<IGetServerFileUploadLinkApiResponse?> GetServerFileUploadLinkOrDefaultAsync(int serverId, FileType kind, Option<string?> userGuid = default, CancellationToken cancellationToken = default)
    {
        try
        {
            return await GetServerFileUploadLinkAsync(serverId, kind, userGuid, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="userGuid">User unique identifier (optional)</param>
    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetServerFileUploadLinkApiResponse"/></returns>
    public async Task<IGetServerFileUploadLinkApiResponse?> GetServerFileUploadLinkAsync(int serverId, FileType kind, Option<string?> userGuid = default, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/{ServerId}/files/upload-sas" : HttpClient.BaseAddress.AbsolutePath + "/api/server/{ServerId}/files/upload-sas";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BServerId%7D", System.Uri.EscapeDataString(serverId.ToString()));

                var parseQueryStringLocalVar = System.Web.HttpUtility.ParseQueryString(string.Empty);

                parseQueryStringLocalVar["Kind"] = ClientUtils.ParameterToString(kind, "o");
                if (userGuid.IsSet)
                    parseQueryStringLocalVar["UserGuid"] = ClientUtils.ParameterToString(userGuid.Value, "o");

                uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? acceptLocalVar = ClientUtils.SelectHeaderAccept((new string[] { "application/json" }));
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new GetServerFileUploadLinkApiResponse(LoggerFactory.CreateLogger<GetServerFileUploadLinkApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/{ServerId}/files/upload-sas", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterGetServerFileUploadLinkDefaultImplementation(apiResponseLocalVar, serverId, kind, userGuid);

                    Events.ExecuteOnGetServerFileUploadLink(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorGetServerFileUploadLinkDefaultImplementation(exception, "/api/server/{ServerId}/files/upload-sas", uriBuilderLocalVar.Path, serverId, kind, userGuid);
            Events.ExecuteOnErrorGetServerFileUploadLink(exception);
            throw;
        }
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterGetServersDefaultImplementation(IGetServersApiResponse apiResponseLocalVar)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorGetServersDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetServersApiResponse"/></returns>
    public async Task<IGetServersApiResponse?> GetServersOrDefaultAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            return await GetServersAsync(cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetServersApiResponse"/></returns>
    public async Task<IGetServersApiResponse?> GetServersAsync(CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/all" : HttpClient.BaseAddress.AbsolutePath + "/api/server/all";

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? acceptLocalVar = ClientUtils.SelectHeaderAccept((new string[] { "application/json" }));
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new GetServersApiResponse(LoggerFactory.CreateLogger<GetServersApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/all", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterGetServersDefaultImplementation(apiResponseLocalVar);

                    Events.ExecuteOnGetServers(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorGetServersDefaultImplementation(exception, "/api/server/all", uriBuilderLocalVar.Path);
            Events.ExecuteOnErrorGetServers(exception);
            throw;
        }
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterGetWorldSaveFileUploadLinkDefaultImplementation(IGetWorldSaveFileUploadLinkApiResponse apiResponseLocalVar, int serverId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorGetWorldSaveFileUploadLinkDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int serverId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetWorldSaveFileUploadLinkApiResponse"/></returns>
    public async Task<IGetWorldSaveFileUploadLinkApiResponse?> GetWorldSaveFileUploadLinkOrDefaultAsync(int serverId, CancellationToken cancellationToken = default)
    {
        try
        {
            return await GetWorldSaveFileUploadLinkAsync(serverId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IGetWorldSaveFileUploadLinkApiResponse"/></returns>
    public async Task<IGetWorldSaveFileUploadLinkApiResponse?> GetWorldSaveFileUploadLinkAsync(int serverId, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/{ServerId}/world-save/upload-link" : HttpClient.BaseAddress.AbsolutePath + "/api/server/{ServerId}/world-save/upload-link";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BServerId%7D", System.Uri.EscapeDataString(serverId.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? acceptLocalVar = ClientUtils.SelectHeaderAccept((new string[] { "application/json" }));
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Get;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new GetWorldSaveFileUploadLinkApiResponse(LoggerFactory.CreateLogger<GetWorldSaveFileUploadLinkApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/{ServerId}/world-save/upload-link", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterGetWorldSaveFileUploadLinkDefaultImplementation(apiResponseLocalVar, serverId);

                    Events.ExecuteOnGetWorldSaveFileUploadLink(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorGetWorldSaveFileUploadLinkDefaultImplementation(exception, "/api/server/{ServerId}/world-save/upload-link", uriBuilderLocalVar.Path, serverId);
            Events.ExecuteOnErrorGetWorldSaveFileUploadLink(exception);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateKickMember(KickMemberRequest kickMemberRequest)
    {
        if (kickMemberRequest == null)
            throw new ArgumentNullException(nameof(kickMemberRequest));
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterKickMemberDefaultImplementation(IKickMemberApiResponse apiResponseLocalVar, int serverId, KickMemberRequest kickMemberRequest)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorKickMemberDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int serverId, KickMemberRequest kickMemberRequest)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IKickMemberApiResponse"/></returns>
    public async Task<IKickMemberApiResponse?> KickMemberOrDefaultAsync(int serverId, KickMemberRequest kickMemberRequest, CancellationToken cancellationToken = default)
    {
        try
        {
            return await KickMemberAsync(serverId, kickMemberRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IKickMemberApiResponse"/></returns>
    public async Task<IKickMemberApiResponse?> KickMemberAsync(int serverId, KickMemberRequest kickMemberRequest, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateKickMember(kickMemberRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/{ServerId}/kick" : HttpClient.BaseAddress.AbsolutePath + "/api/server/{ServerId}/kick";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BServerId%7D", System.Uri.EscapeDataString(serverId.ToString()));

                if ((object)kickMemberRequest is Stream stream)
                    httpRequestMessageLocalVar.Content = new StreamContent(stream);
                else
                    httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(kickMemberRequest, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType((new string[] { "application/json" }));
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new KickMemberApiResponse(LoggerFactory.CreateLogger<KickMemberApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/{ServerId}/kick", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterKickMemberDefaultImplementation(apiResponseLocalVar, serverId, kickMemberRequest);

                    Events.ExecuteOnKickMember(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorKickMemberDefaultImplementation(exception, "/api/server/{ServerId}/kick", uriBuilderLocalVar.Path, serverId, kickMemberRequest);
            Events.ExecuteOnErrorKickMember(exception);
            throw;
        }
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterLeaveServerDefaultImplementation(ILeaveServerApiResponse apiResponseLocalVar, int serverId)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorLeaveServerDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int serverId)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ILeaveServerApiResponse"/></returns>
    public async Task<ILeaveServerApiResponse?> LeaveServerOrDefaultAsync(int serverId, CancellationToken cancellationToken = default)
    {
        try
        {
            return await LeaveServerAsync(serverId, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="ILeaveServerApiResponse"/></returns>
    public async Task<ILeaveServerApiResponse?> LeaveServerAsync(int serverId, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/{ServerId}/leave" : HttpClient.BaseAddress.AbsolutePath + "/api/server/{ServerId}/leave";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BServerId%7D", System.Uri.EscapeDataString(serverId.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                httpRequestMessageLocalVar.Method = HttpMethod.Post;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new LeaveServerApiResponse(LoggerFactory.CreateLogger<LeaveServerApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/{ServerId}/leave", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterLeaveServerDefaultImplementation(apiResponseLocalVar, serverId);

                    Events.ExecuteOnLeaveServer(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorLeaveServerDefaultImplementation(exception, "/api/server/{ServerId}/leave", uriBuilderLocalVar.Path, serverId);
            Events.ExecuteOnErrorLeaveServer(exception);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateUpdateServer(UpdateServerRequest updateServerRequest)
    {
        if (updateServerRequest == null)
            throw new ArgumentNullException(nameof(updateServerRequest));
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterUpdateServerDefaultImplementation(IUpdateServerApiResponse apiResponseLocalVar, int serverId, UpdateServerRequest updateServerRequest)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorUpdateServerDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int serverId, UpdateServerRequest updateServerRequest)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IUpdateServerApiResponse"/></returns>
    public async Task<IUpdateServerApiResponse?> UpdateServerOrDefaultAsync(int serverId, UpdateServerRequest updateServerRequest, CancellationToken cancellationToken = default)
    {
        try
        {
            return await UpdateServerAsync(serverId, updateServerRequest, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IUpdateServerApiResponse"/></returns>
    public async Task<IUpdateServerApiResponse?> UpdateServerAsync(int serverId, UpdateServerRequest updateServerRequest, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateUpdateServer(updateServerRequest);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/{ServerId}" : HttpClient.BaseAddress.AbsolutePath + "/api/server/{ServerId}";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BServerId%7D", System.Uri.EscapeDataString(serverId.ToString()));

                if ((object)updateServerRequest is Stream stream)
                    httpRequestMessageLocalVar.Content = new StreamContent(stream);
                else
                    httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(updateServerRequest, _jsonSerializerOptions));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType((new string[] { "application/json" }));
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                httpRequestMessageLocalVar.Method = HttpMethod.Patch;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new UpdateServerApiResponse(LoggerFactory.CreateLogger<UpdateServerApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/{ServerId}", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterUpdateServerDefaultImplementation(apiResponseLocalVar, serverId, updateServerRequest);

                    Events.ExecuteOnUpdateServer(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorUpdateServerDefaultImplementation(exception, "/api/server/{ServerId}", uriBuilderLocalVar.Path, serverId, updateServerRequest);
            Events.ExecuteOnErrorUpdateServer(exception);
            throw;
        }
    }

    /// <summary>
    /// Validates the request parameters
    /// </summary>
    /// <exception cref="ArgumentNullException"></exception>
    private void ValidateUploadServerFile(string fileName)
    {
        if (fileName == null)
            throw new ArgumentNullException(nameof(fileName));
    }


    /// <summary>
    /// Processes the server response
    /// </summary>
    private void AfterUploadServerFileDefaultImplementation(IUploadServerFileApiResponse apiResponseLocalVar, int serverId, string fileName)
    {
        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
    }

    /// <summary>
    /// Processes the server error response
    /// </summary>
    private void OnErrorUploadServerFileDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, int serverId, string fileName)
    {
        Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IUploadServerFileApiResponse"/></returns>
    public async Task<IUploadServerFileApiResponse?> UploadServerFileOrDefaultAsync(int serverId, string fileName, CancellationToken cancellationToken = default)
    {
        try
        {
            return await UploadServerFileAsync(serverId, fileName, cancellationToken).ConfigureAwait(false);
        }
        catch (Exception)
        {
            return null;
        }
    }

    /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
    /// <returns><see cref="Task"/>of <see cref="IUploadServerFileApiResponse"/></returns>
    public async Task<IUploadServerFileApiResponse?> UploadServerFileAsync(int serverId, string fileName, CancellationToken cancellationToken = default)
    {
        var uriBuilderLocalVar = new UriBuilder();

        try
        {
            ValidateUploadServerFile(fileName);

            using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
            {
                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/server/{ServerId}/files/{FileName}" : HttpClient.BaseAddress.AbsolutePath + "/api/server/{ServerId}/files/{FileName}";
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BServerId%7D", System.Uri.EscapeDataString(serverId.ToString()));
                uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BFileName%7D", System.Uri.EscapeDataString(fileName.ToString()));

                List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                var tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenLocalVar);
                tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");


                string? acceptLocalVar = ClientUtils.SelectHeaderAccept((new string[] { "application/json" }));
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                httpRequestMessageLocalVar.Method = HttpMethod.Put;

                var requestedAtLocalVar = DateTime.UtcNow;

                using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new UploadServerFileApiResponse(LoggerFactory.CreateLogger<UploadServerFileApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/server/{ServerId}/files/{FileName}", requestedAtLocalVar, _jsonSerializerOptions);
                    AfterUploadServerFileDefaultImplementation(apiResponseLocalVar, serverId, fileName);

                    Events.ExecuteOnUploadServerFile(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                    {
                        foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                        { tokenBaseLocalVar.BeginRateLimit(); }
                    }

                    return apiResponseLocalVar;
                }
            }
        }
        catch(Exception exception)
        {
            OnErrorUploadServerFileDefaultImplementation(exception, "/api/server/{ServerId}/files/{FileName}", uriBuilderLocalVar.Path, serverId, fileName);
            Events.ExecuteOnErrorUploadServerFile(exception);
            throw;
        }
    }
}
