using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;

#pragma warning disable CS1591 

namespace BraviLor.Launcher.Core.Api.Api
{
    public class LoggingApiEvents
    {
        /// <summary>
        /// Raised when AfterGetLogsUploadLink is completed.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs>? OnGetLogsUploadLink;

        /// <summary>
        /// Raised when OnErrorGetLogsUploadLink is called.
        /// </summary>
        public event System.EventHandler<BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs>? OnErrorGetLogsUploadLink;
        
        /// <summary>
        /// Raises OnGetLogsUploadLink when GetLogsUploadLink returns.
        /// </summary>
        /// <param name="apiResponse">The response of the request.</param>
        internal void ExecuteOnGetLogsUploadLink(LoggingApi.GetLogsUploadLinkApiResponse apiResponse)
        {
            OnGetLogsUploadLink?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ApiResponseEventArgs(apiResponse)
            );
        }

        /// <summary>
        /// Raises OnErrorGetLogsUploadLink.
        /// </summary>
        /// <param name="exception">The exception that occurred.</param>
        internal void ExecuteOnErrorGetLogsUploadLink(System.Exception exception)
        {
            OnErrorGetLogsUploadLink?.Invoke(
                this,
                new BraviLor.Launcher.Core.Api.Client.ExceptionEventArgs(exception)
            );
        }
    }

    /// <summary>
    /// The Logging API.
    /// </summary>
    public sealed class LoggingApi : ILoggingApi
    {
        private readonly JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory.
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger.
        /// </summary>
        public ILogger<LoggingApi> Logger { get; }

        /// <summary>
        /// The HttpClient.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// The Events.
        /// </summary>
        public LoggingApiEvents Events { get; }

        /// <summary>
        /// The token provider.
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="LoggingApi"/> class.
        /// </summary>
        public LoggingApi(ILogger<LoggingApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, LoggingApiEvents loggingApiEvents, TokenProvider<BearerToken> bearerTokenProvider)
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = loggerFactory.CreateLogger<LoggingApi>();
            HttpClient = httpClient;
            Events = loggingApiEvents;
            BearerTokenProvider = bearerTokenProvider;
        }

        private void AfterGetLogsUploadLinkDefaultImplementation(IGetLogsUploadLinkApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        private void OnErrorGetLogsUploadLinkDefaultImplementation(System.Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Gets the logs upload link, or null when the request fails.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetLogsUploadLinkApiResponse</returns>
        public async Task<IGetLogsUploadLinkApiResponse?> GetLogsUploadLinkOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                return await GetLogsUploadLinkAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Gets the logs upload link.
        /// </summary>
        /// <exception cref="System.Exception">Thrown when fails to make API call.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IGetLogsUploadLinkApiResponse</returns>
        public async Task<IGetLogsUploadLinkApiResponse?> GetLogsUploadLinkAsync(CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress!.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress!.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress!.AbsolutePath == "/" ? "/api/logging/upload/wukong/sas-uri" : HttpClient.BaseAddress!.AbsolutePath + "/api/logging/upload/wukong/sas-uri";

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var tokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    var requestedAtLocalVar = System.DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new GetLogsUploadLinkApiResponse(LoggerFactory.CreateLogger<GetLogsUploadLinkApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/logging/upload/wukong/sas-uri", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetLogsUploadLinkDefaultImplementation(apiResponseLocalVar);

                        Events.ExecuteOnGetLogsUploadLink(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                        {
                            foreach (var token in tokenBaseLocalVars)
                                token.BeginRateLimit();
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (System.Exception e)
            {
                OnErrorGetLogsUploadLinkDefaultImplementation(e, "/api/logging/upload/wukong/sas-uri", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetLogsUploadLink(e);
                throw;
            }
        }

        /// <summary>
        /// A Response
        /// </summary>
        public class GetLogsUploadLinkApiResponse : BraviLor.Launcher.Core.Api.Client.ApiResponse, IGetLogsUploadLinkApiResponse
        {
            /// <summary>
            /// The logger for LoggingApi.GetLogsUploadLink
            /// </summary>
            public ILogger<GetLogsUploadLinkApiResponse> Logger { get; }
            
            /// <summary>
            /// Returns true when the request can be considered successful 
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Initializes a new instance of the <see cref="GetLogsUploadLinkApiResponse"/> class.
            /// </summary>
            public GetLogsUploadLinkApiResponse(Microsoft.Extensions.Logging.ILogger<GetLogsUploadLinkApiResponse> logger, System.Net.Http.HttpRequestMessage httpRequestMessage, System.Net.Http.HttpResponseMessage httpResponseMessage, string rawContent, string path, System.DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns the content of the response, marked as "OK"
            /// </summary>
            public string? Ok()
            {
                if (!IsOk)
                    return default;
                return System.Text.Json.JsonSerializer.Deserialize<string>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to return the content of the response, marked as "OK"
            /// </summary>
            public bool TryOk([System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out string? result)
            {
                result = default;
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
            /// Returns true when the response status is Unauthorized.
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns true when the response status is Forbidden.
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            /// <summary>
            /// Logs a deserialization error
            /// </summary>
            /// <param name="exception">The exception that occurred.</param>
            /// <param name="httpStatusCode">The status code of the response.</param>
            private void OnDeserializationErrorDefaultImplementation(System.Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
