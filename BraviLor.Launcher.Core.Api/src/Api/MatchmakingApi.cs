using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Api.Api
{
    /// <summary>
    /// The MatchmakingApi sends requests to the URLs based on the corresponding HttpRequestMessage and ApiResponse type.
    /// </summary>
    public sealed class MatchmakingApi : IMatchmakingApi
    {
        private System.Text.Json.JsonSerializerOptions _jsonSerializerOptions;

        #region Properties

        /// <summary>
        /// The logger factory
        /// You could also inject the ILogger{MatchmakingApi}, but you would have to update your DI everytime the interface changes.
        /// </summary>
        public Microsoft.Extensions.Logging.ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public Microsoft.Extensions.Logging.ILogger<MatchmakingApi> Logger { get; }

        /// <summary>
        /// The <see cref="System.Net.Http.HttpClient"/> used when making the calls.
        /// You probably want to configure <see cref="System.Net.Http.HttpClient.BaseAddress"/>.
        /// </summary>
        public System.Net.Http.HttpClient HttpClient { get; }

        /// <summary>
        /// Provides access to event handlers which you can subscribe to to perform an action before a request is executed or after a response is returned.
        /// <para>Use the <c>OnBeforeRequest</c> event before a request is to sent.</para>
        /// <para>Use the <c>OnRequest</c> event after a request is sent.</para>
        /// <para>Use the <c>OnResponse</c> event after a response is received.</para>
        /// </summary>
        public MatchmakingApiEvents Events { get; }

        /// <summary>
        /// A token provider
        /// </summary>
        public BraviLor.Launcher.Core.Api.Client.TokenProvider<BraviLor.Launcher.Core.Api.Client.BearerToken> BearerTokenProvider { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="MatchmakingApi"/> class
        /// using Dependency Injection.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="loggerFactory">The logger factory.</param>
        /// <param name="httpClient">An <see cref="System.Net.Http.HttpClient"/> instance.</param>
        /// <param name="jsonSerializerOptionsProvider">A provider for the <see cref="System.Text.Json.JsonSerializerOptions"/>.</param>
        /// <param name="matchmakingApiEvents">Events created by the source generator.</param>
        /// <param name="bearerTokenProvider">A token provider containing secrets.</param>
        public MatchmakingApi(Microsoft.Extensions.Logging.ILogger<MatchmakingApi> logger, Microsoft.Extensions.Logging.ILoggerFactory loggerFactory, System.Net.Http.HttpClient httpClient, BraviLor.Launcher.Core.Api.Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, MatchmakingApiEvents matchmakingApiEvents, BraviLor.Launcher.Core.Api.Client.TokenProvider<BraviLor.Launcher.Core.Api.Client.BearerToken> bearerTokenProvider)
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;

            LoggerFactory = loggerFactory;
            Logger = loggerFactory.CreateLogger<MatchmakingApi>();

            HttpClient = httpClient;

            Events = matchmakingApiEvents;
            BearerTokenProvider = bearerTokenProvider;
        }
        #endregion

        #region AllocateCoopServerApiResponse
        /// <summary>
        /// Logger for AllocateCoopServerApiResponse responses.
        /// </summary>
        public class AllocateCoopServerApiResponse : BraviLor.Launcher.Core.Api.Client.ApiResponse, IAllocateCoopServerApiResponse, BraviLor.Launcher.Core.Api.Client.IOk<BraviLor.Launcher.Core.Api.Model.AllocateServerDto>, BraviLor.Launcher.Core.Api.Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
        {
            /// <summary>
            /// The logger for deserialization errors.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AllocateCoopServerApiResponse> Logger { get; }

            /// <summary>
            /// Constructs the logger for the response.
            /// You could also inject the ILogger{AllocateCoopServerApiResponse}, but you would have to update your DI everytime the interface changes.
            /// </summary>
            public AllocateCoopServerApiResponse(Microsoft.Extensions.Logging.ILogger<AllocateCoopServerApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the response returns [200] OK.
            /// This will also return true when the response is one of the following:
            /// <para>- [200] OK</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// Server allocation successful
            /// </remarks>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the model for this response when the response returns [200] OK.
            /// <para>Server allocation successful</para>
            /// </summary>
            public BraviLor.Launcher.Core.Api.Model.AllocateServerDto? Ok()
            {
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.AllocateServerDto>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Attempts to return the model for this response when the response returns [200] OK.
            /// Does not throw an exception upon a deserialization error.
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.AllocateServerDto? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the response returns [400] BadRequest.
            /// This will also return true when the response is one of the following:
            /// <para>- [400] BadRequest</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// Bad request (no players in the party)
            /// </remarks>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the model for this response when the response returns [400] BadRequest.
            /// <para>Bad request (no players in the party)</para>
            /// </summary>
            public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Attempts to return the model for this response when the response returns [400] BadRequest.
            /// Does not throw an exception upon a deserialization error.
            /// </summary>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the response returns [401] Unauthorized.
            /// This will also return true when the response is one of the following:
            /// <para>- [401] Unauthorized</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// User is not authenticated
            /// </remarks>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;



            /// <summary>
            /// Returns true when the response returns [403] Forbidden.
            /// This will also return true when the response is one of the following:
            /// <para>- [403] Forbidden</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// OTP is required for user
            /// </remarks>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        #endregion

        #region AllocatePvpServerApiResponse
        /// <summary>
        /// Logger for AllocatePvpServerApiResponse responses.
        /// </summary>
        public class AllocatePvpServerApiResponse : BraviLor.Launcher.Core.Api.Client.ApiResponse, IAllocatePvpServerApiResponse, BraviLor.Launcher.Core.Api.Client.IOk<BraviLor.Launcher.Core.Api.Model.AllocateServerDto>, BraviLor.Launcher.Core.Api.Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
        {
            /// <summary>
            /// The logger for deserialization errors.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<AllocatePvpServerApiResponse> Logger { get; }

            /// <summary>
            /// Constructs the logger for the response.
            /// You could also inject the ILogger{AllocatePvpServerApiResponse}, but you would have to update your DI everytime the interface changes.
            /// </summary>
            public AllocatePvpServerApiResponse(Microsoft.Extensions.Logging.ILogger<AllocatePvpServerApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the response returns [200] OK.
            /// This will also return true when the response is one of the following:
            /// <para>- [200] OK</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// Server allocation successful
            /// </remarks>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the model for this response when the response returns [200] OK.
            /// <para>Server allocation successful</para>
            /// </summary>
            public BraviLor.Launcher.Core.Api.Model.AllocateServerDto? Ok()
            {
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.AllocateServerDto>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Attempts to return the model for this response when the response returns [200] OK.
            /// Does not throw an exception upon a deserialization error.
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.AllocateServerDto? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the response returns [400] BadRequest.
            /// This will also return true when the response is one of the following:
            /// <para>- [400] BadRequest</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// Bad request (no players in the party)
            /// </remarks>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the model for this response when the response returns [400] BadRequest.
            /// <para>Bad request (no players in the party)</para>
            /// </summary>
            public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Attempts to return the model for this response when the response returns [400] BadRequest.
            /// Does not throw an exception upon a deserialization error.
            /// </summary>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the response returns [401] Unauthorized.
            /// This will also return true when the response is one of the following:
            /// <para>- [401] Unauthorized</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// User is not authenticated
            /// </remarks>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;



            /// <summary>
            /// Returns true when the response returns [403] Forbidden.
            /// This will also return true when the response is one of the following:
            /// <para>- [403] Forbidden</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// OTP is required for user
            /// </remarks>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        #endregion

        #region JoinServerApiResponse
        /// <summary>
        /// Logger for JoinServerApiResponse responses.
        /// </summary>
        public class JoinServerApiResponse : BraviLor.Launcher.Core.Api.Client.ApiResponse, IJoinServerApiResponse, BraviLor.Launcher.Core.Api.Client.IOk<BraviLor.Launcher.Core.Api.Model.AllocateServerDto>, BraviLor.Launcher.Core.Api.Client.IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
        {
            /// <summary>
            /// The logger for deserialization errors.
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<JoinServerApiResponse> Logger { get; }

            /// <summary>
            /// Constructs the logger for the response.
            /// You could also inject the ILogger{JoinServerApiResponse}, but you would have to update your DI everytime the interface changes.
            /// </summary>
            public JoinServerApiResponse(Microsoft.Extensions.Logging.ILogger<JoinServerApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }


            /// <summary>
            /// Returns true when the response returns [200] OK.
            /// This will also return true when the response is one of the following:
            /// <para>- [200] OK</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// Joined (connection info)
            /// </remarks>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the model for this response when the response returns [200] OK.
            /// <para>Joined (connection info)</para>
            /// </summary>
            public BraviLor.Launcher.Core.Api.Model.AllocateServerDto? Ok()
            {
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.AllocateServerDto>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Attempts to return the model for this response when the response returns [200] OK.
            /// Does not throw an exception upon a deserialization error.
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.AllocateServerDto? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the response returns [400] BadRequest.
            /// This will also return true when the response is one of the following:
            /// <para>- [400] BadRequest</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// Bad request
            /// </remarks>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the model for this response when the response returns [400] BadRequest.
            /// <para>Bad request</para>
            /// </summary>
            public BraviLor.Launcher.Core.Api.Model.Error? BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Attempts to return the model for this response when the response returns [400] BadRequest.
            /// Does not throw an exception upon a deserialization error.
            /// </summary>
            public bool TryBadRequest([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error? result)
            {
                result = null;
                try
                {
                    result = BadRequest();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.BadRequest);
                }
                return result != null;
            }

            /// <summary>
            /// Returns true when the response returns [401] Unauthorized.
            /// This will also return true when the response is one of the following:
            /// <para>- [401] Unauthorized</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// Authentication required
            /// </remarks>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;



            /// <summary>
            /// Returns true when the response returns [403] Forbidden.
            /// This will also return true when the response is one of the following:
            /// <para>- [403] Forbidden</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// OTP required (when private match)
            /// </remarks>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        #endregion

        #region RegionsApiResponse
        /// <summary>
        /// A Regions API response
        /// </summary>
        public class RegionsApiResponse : BraviLor.Launcher.Core.Api.Client.ApiResponse, IRegionsApiResponse, BraviLor.Launcher.Core.Api.Client.IOk<System.Collections.Generic.List<BraviLor.Launcher.Core.Api.Model.RegionDto>>
        {
            /// <summary>
            /// The associated Logger
            /// </summary>
            public Microsoft.Extensions.Logging.ILogger<RegionsApiResponse> Logger { get; }

            /// <summary>
            /// Constructs this instance
            /// </summary>
            public RegionsApiResponse(Microsoft.Extensions.Logging.ILogger<RegionsApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, System.Text.Json.JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true when the response returns [200] OK.
            /// This will also return true when the response is one of the following:
            /// <para>- [200] OK</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// Available server regions
            /// </remarks>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the model for this response when the response returns [200] OK.
            /// <para>Available server regions</para>
            /// </summary>
            public System.Collections.Generic.List<BraviLor.Launcher.Core.Api.Model.RegionDto>? Ok()
            {
                if (!IsOk)
                    return null;

                return System.Text.Json.JsonSerializer.Deserialize<System.Collections.Generic.List<BraviLor.Launcher.Core.Api.Model.RegionDto>>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Attempts to return the model for this response when the response returns [200] OK.
            /// Does not throw an exception upon a deserialization error.
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out System.Collections.Generic.List<BraviLor.Launcher.Core.Api.Model.RegionDto>? result)
            {
                result = null;
                try
                {
                    result = Ok();
                }
                catch (System.Exception e)
                {
                    OnDeserializationErrorDefaultImplementation(e, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true when the response returns [401] Unauthorized.
            /// This will also return true when the response is one of the following:
            /// <para>- [401] Unauthorized</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// Authentication required
            /// </remarks>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;


            /// <summary>
            /// Returns true when the response returns [403] Forbidden.
            /// This will also return true when the response is one of the following:
            /// <para>- [403] Forbidden</para>
            /// </summary>
            /// <remarks>
            /// Status:
            /// OTP required
            /// </remarks>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
        #endregion

        #region AllocateCoopServer
        /// <summary>
        /// Allocates a cooperative game server for the party leader and its party members. Can only be called by the party leader.
        /// </summary>
        /// <param name="allocateCoopServerRequest">Ignored request parameters.</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" /></returns>
        public async System.Threading.Tasks.Task<IAllocateCoopServerApiResponse?> AllocateCoopServerOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.AllocateCoopServerRequest allocateCoopServerRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                return await AllocateCoopServerAsync(allocateCoopServerRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return default;
            }
        }

        private void ValidateAllocateCoopServer(BraviLor.Launcher.Core.Api.Model.AllocateCoopServerRequest allocateCoopServerRequest)
        {
            if (allocateCoopServerRequest == null)
                throw new System.ArgumentNullException(nameof(allocateCoopServerRequest));
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="allocateCoopServerRequest">Ignored request parameters.</param>
        private void AfterAllocateCoopServerDefaultImplementation(IAllocateCoopServerApiResponse apiResponseLocalVar, BraviLor.Launcher.Core.Api.Model.AllocateCoopServerRequest allocateCoopServerRequest)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="allocateCoopServerRequest">Ignored request parameters.</param>
        private void OnErrorAllocateCoopServerDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, BraviLor.Launcher.Core.Api.Model.AllocateCoopServerRequest allocateCoopServerRequest)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Allocates a cooperative game server for the party leader and its party members. Can only be called by the party leader.
        /// </summary>
        /// <param name="allocateCoopServerRequest">Ignored request parameters.</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="allocateCoopServerRequest"/> is null.</exception>
        /// <exception cref="System.Net.Http.HttpRequestException"></exception>
        /// <exception cref="System.Threading.Tasks.TaskCanceledException"></exception>
        /// <returns><see cref="System.Threading.Tasks.Task"/></returns>
        public async System.Threading.Tasks.Task<IAllocateCoopServerApiResponse> AllocateCoopServerAsync(BraviLor.Launcher.Core.Api.Model.AllocateCoopServerRequest allocateCoopServerRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                ValidateAllocateCoopServer(allocateCoopServerRequest);

                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();

                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/matchmaking/coop/create" : HttpClient.BaseAddress!.AbsolutePath + "/api/matchmaking/coop/create";
                httpRequestMessageLocalVar.Content = (allocateCoopServerRequest as object) is System.IO.Stream allocateCoopServerRequestAsStream
                  ? new System.Net.Http.StreamContent(allocateCoopServerRequestAsStream)
                  : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(allocateCoopServerRequest, _jsonSerializerOptions));
                var tokenBaseLocalVars = new System.Collections.Generic.List<BraviLor.Launcher.Core.Api.Client.TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                var tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                              tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                string? contentTypeLocalVar = BraviLor.Launcher.Core.Api.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = BraviLor.Launcher.Core.Api.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;


                var requestedAtLocalVar = System.DateTime.UtcNow;

                using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new AllocateCoopServerApiResponse(LoggerFactory.CreateLogger<AllocateCoopServerApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/matchmaking/coop/create", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterAllocateCoopServerDefaultImplementation(apiResponseLocalVar, allocateCoopServerRequest);

                    Events.ExecuteOnAllocateCoopServer(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
            catch (System.Exception exceptionLocalVar)
            {
                OnErrorAllocateCoopServerDefaultImplementation(exceptionLocalVar, "/api/matchmaking/coop/create", uriBuilderLocalVar.Path, allocateCoopServerRequest);
                Events.ExecuteOnErrorAllocateCoopServer(exceptionLocalVar);
                throw;
            }
        }
        #endregion

        #region AllocatePvpServer
        /// <summary>
        /// Allocates a PvP server for the party leader and its party members. Can only be called by the party leader.
        /// </summary>
        /// <param name="allocatePrivateServerRequest">Ignored request parameters.</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" /></returns>
        public async System.Threading.Tasks.Task<IAllocatePvpServerApiResponse?> AllocatePvpServerOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.AllocatePrivateServerRequest allocatePrivateServerRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                return await AllocatePvpServerAsync(allocatePrivateServerRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return default;
            }
        }

        private void ValidateAllocatePvpServer(BraviLor.Launcher.Core.Api.Model.AllocatePrivateServerRequest allocatePrivateServerRequest)
        {
            if (allocatePrivateServerRequest == null)
                throw new System.ArgumentNullException(nameof(allocatePrivateServerRequest));
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="allocatePrivateServerRequest">Ignored request parameters.</param>
        private void AfterAllocatePvpServerDefaultImplementation(IAllocatePvpServerApiResponse apiResponseLocalVar, BraviLor.Launcher.Core.Api.Model.AllocatePrivateServerRequest allocatePrivateServerRequest)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="allocatePrivateServerRequest">Ignored request parameters.</param>
        private void OnErrorAllocatePvpServerDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, BraviLor.Launcher.Core.Api.Model.AllocatePrivateServerRequest allocatePrivateServerRequest)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Allocates a PvP server for the party leader and its party members. Can only be called by the party leader.
        /// </summary>
        /// <param name="allocatePrivateServerRequest">Ignored request parameters.</param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="allocatePrivateServerRequest"/> is null.</exception>
        /// <exception cref="System.Net.Http.HttpRequestException"></exception>
        /// <exception cref="System.Threading.Tasks.TaskCanceledException"></exception>
        /// <returns><see cref="System.Threading.Tasks.Task"/></returns>
        public async System.Threading.Tasks.Task<IAllocatePvpServerApiResponse> AllocatePvpServerAsync(BraviLor.Launcher.Core.Api.Model.AllocatePrivateServerRequest allocatePrivateServerRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                ValidateAllocatePvpServer(allocatePrivateServerRequest);

                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();

                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/matchmaking/private/create" : HttpClient.BaseAddress!.AbsolutePath + "/api/matchmaking/private/create";
                httpRequestMessageLocalVar.Content = (allocatePrivateServerRequest as object) is System.IO.Stream allocatePrivateServerRequestAsStream
                  ? new System.Net.Http.StreamContent(allocatePrivateServerRequestAsStream)
                  : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(allocatePrivateServerRequest, _jsonSerializerOptions));
                var tokenBaseLocalVars = new System.Collections.Generic.List<BraviLor.Launcher.Core.Api.Client.TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                var tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                              tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                string? contentTypeLocalVar = BraviLor.Launcher.Core.Api.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = BraviLor.Launcher.Core.Api.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;


                var requestedAtLocalVar = System.DateTime.UtcNow;

                using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new AllocatePvpServerApiResponse(LoggerFactory.CreateLogger<AllocatePvpServerApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/matchmaking/private/create", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterAllocatePvpServerDefaultImplementation(apiResponseLocalVar, allocatePrivateServerRequest);

                    Events.ExecuteOnAllocatePvpServer(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
            catch (System.Exception exceptionLocalVar)
            {
                OnErrorAllocatePvpServerDefaultImplementation(exceptionLocalVar, "/api/matchmaking/private/create", uriBuilderLocalVar.Path, allocatePrivateServerRequest);
                Events.ExecuteOnErrorAllocatePvpServer(exceptionLocalVar);
                throw;
            }
        }
        #endregion

        #region JoinServer
        /// <summary>
        /// Joins/requeues the current player to the specified private server/environment with OTP verification. May be used to get connection info again.
        /// </summary>
        /// <param name="joinPrivateServerRequest"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" /></returns>
        public async System.Threading.Tasks.Task<IJoinServerApiResponse?> JoinServerOrDefaultAsync(BraviLor.Launcher.Core.Api.Model.JoinPrivateServerRequest joinPrivateServerRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                return await JoinServerAsync(joinPrivateServerRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return default;
            }
        }

        private void ValidateJoinServer(BraviLor.Launcher.Core.Api.Model.JoinPrivateServerRequest joinPrivateServerRequest)
        {
            if (joinPrivateServerRequest == null)
                throw new System.ArgumentNullException(nameof(joinPrivateServerRequest));
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="joinPrivateServerRequest"></param>
        private void AfterJoinServerDefaultImplementation(IJoinServerApiResponse apiResponseLocalVar, BraviLor.Launcher.Core.Api.Model.JoinPrivateServerRequest joinPrivateServerRequest)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="joinPrivateServerRequest"></param>
        private void OnErrorJoinServerDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, BraviLor.Launcher.Core.Api.Model.JoinPrivateServerRequest joinPrivateServerRequest)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Joins/requeues the current player to the specified private server/environment with OTP verification. May be used to get connection info again.
        /// </summary>
        /// <param name="joinPrivateServerRequest"></param>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="joinPrivateServerRequest"/> is null.</exception>
        /// <exception cref="System.Net.Http.HttpRequestException"></exception>
        /// <exception cref="System.Threading.Tasks.TaskCanceledException"></exception>
        /// <returns><see cref="System.Threading.Tasks.Task"/></returns>
        public async System.Threading.Tasks.Task<IJoinServerApiResponse> JoinServerAsync(BraviLor.Launcher.Core.Api.Model.JoinPrivateServerRequest joinPrivateServerRequest, System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                ValidateJoinServer(joinPrivateServerRequest);

                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();

                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/matchmaking/private/join" : HttpClient.BaseAddress!.AbsolutePath + "/api/matchmaking/private/join";
                httpRequestMessageLocalVar.Content = (joinPrivateServerRequest as object) is System.IO.Stream joinPrivateServerRequestAsStream
                  ? new System.Net.Http.StreamContent(joinPrivateServerRequestAsStream)
                  : new System.Net.Http.StringContent(System.Text.Json.JsonSerializer.Serialize(joinPrivateServerRequest, _jsonSerializerOptions));
                var tokenBaseLocalVars = new System.Collections.Generic.List<BraviLor.Launcher.Core.Api.Client.TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                var tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                              tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                string? contentTypeLocalVar = BraviLor.Launcher.Core.Api.Client.ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                    httpRequestMessageLocalVar.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(contentTypeLocalVar);

                string? acceptLocalVar = BraviLor.Launcher.Core.Api.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Post;


                var requestedAtLocalVar = System.DateTime.UtcNow;

                using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new JoinServerApiResponse(LoggerFactory.CreateLogger<JoinServerApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/matchmaking/private/join", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterJoinServerDefaultImplementation(apiResponseLocalVar, joinPrivateServerRequest);

                    Events.ExecuteOnJoinServer(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
            catch (System.Exception exceptionLocalVar)
            {
                OnErrorJoinServerDefaultImplementation(exceptionLocalVar, "/api/matchmaking/private/join", uriBuilderLocalVar.Path, joinPrivateServerRequest);
                Events.ExecuteOnErrorJoinServer(exceptionLocalVar);
                throw;
            }
        }
        #endregion

        #region Regions
        /// <summary>
        /// Lists available server regions.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <returns><see cref="System.Threading.Tasks.Task" /></returns>
        public async System.Threading.Tasks.Task<IRegionsApiResponse?> RegionsOrDefaultAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            try
            {
                return await RegionsAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterRegionsDefaultImplementation(IRegionsApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server response.
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        private void OnErrorRegionsDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Lists available server regions.
        /// </summary>
        /// <param name="cancellationToken">A cancellation token that can be used by other objects or threads to receive notice of cancellation.</param>
        /// <exception cref="System.Net.Http.HttpRequestException"></exception>
        /// <exception cref="System.Threading.Tasks.TaskCanceledException"></exception>
        /// <returns><see cref="System.Threading.Tasks.Task"/></returns>
        public async System.Threading.Tasks.Task<IRegionsApiResponse> RegionsAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new System.UriBuilder();

            try
            {
                using var httpRequestMessageLocalVar = new System.Net.Http.HttpRequestMessage();

                uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/matchmaking/regions" : HttpClient.BaseAddress!.AbsolutePath + "/api/matchmaking/regions";
                var tokenBaseLocalVars = new System.Collections.Generic.List<BraviLor.Launcher.Core.Api.Client.TokenBase>();
                httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                var tokenBearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                tokenBaseLocalVars.Add(tokenBearerToken);
                              tokenBearerToken.UseInHeader(httpRequestMessageLocalVar, "");

                string? acceptLocalVar = BraviLor.Launcher.Core.Api.Client.ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                if (acceptLocalVar != null)
                    httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));
                httpRequestMessageLocalVar.Method = System.Net.Http.HttpMethod.Get;


                var requestedAtLocalVar = System.DateTime.UtcNow;

                using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                {
                    string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                    var apiResponseLocalVar = new RegionsApiResponse(LoggerFactory.CreateLogger<RegionsApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/matchmaking/regions", requestedAtLocalVar, _jsonSerializerOptions);

                    AfterRegionsDefaultImplementation(apiResponseLocalVar);

                    Events.ExecuteOnRegions(apiResponseLocalVar);

                    if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        foreach (var tokenBaseLocalVar in tokenBaseLocalVars)
                            tokenBaseLocalVar.BeginRateLimit();

                    return apiResponseLocalVar;
                }
            }
            catch (System.Exception exceptionLocalVar)
            {
                OnErrorRegionsDefaultImplementation(exceptionLocalVar, "/api/matchmaking/regions", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorRegions(exceptionLocalVar);
                throw;
            }
        }
        #endregion
    }
}
