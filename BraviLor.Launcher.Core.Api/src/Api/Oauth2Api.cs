using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace BraviLor.Launcher.Core.Api.Api
{
    /// <summary>
    /// Events for Oauth2Api
    /// </summary>
    public class Oauth2ApiEvents
    {
        /// <summary>
        /// Raised when the DiscordCallback API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnDiscordCallback;
        /// <summary>
        /// Raised when the DiscordCallback request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorDiscordCallback;
        internal void ExecuteOnDiscordCallback(Oauth2Api.DiscordCallbackApiResponse apiResponse)
        {
            OnDiscordCallback?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorDiscordCallback(Exception exception)
        {
            OnErrorDiscordCallback?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class Oauth2Api : IOauth2Api
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// Logger 
        /// </summary>
        public ILogger<Oauth2Api> Logger { get; }

        /// <summary>
        /// An instance of the HttpClient
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Events for Oauth2Api
        /// </summary>
        public Oauth2ApiEvents Events { get; }

        public TokenProvider<Client.BearerToken> BearerTokenProvider { get; }
        /// <summary>
        /// The constructor for <see cref="Oauth2Api"/>
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="loggerFactory"></param>
        /// <param name="httpClient"></param>
        /// <param name="jsonSerializerOptionsProvider"></param>
        /// <param name="oauth2ApiEvents"></param>
        /// <param name="bearerTokenProvider"></param>
        public Oauth2Api(ILogger<Oauth2Api> logger, ILoggerFactory loggerFactory, HttpClient httpClient, Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, Oauth2ApiEvents oauth2ApiEvents, TokenProvider<Client.BearerToken> bearerTokenProvider)
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = LoggerFactory.CreateLogger<Oauth2Api>();
            HttpClient = httpClient;
            Events = oauth2ApiEvents;
            BearerTokenProvider = bearerTokenProvider;
        }





        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterDiscordCallbackDefaultImplementation(IDiscordCallbackApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        private void OnErrorDiscordCallbackDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Provide the URL the Discord OAuth2 service should redirect to after successful OAuth authentication
        /// </summary>
        /// <remarks>
        /// Provide the URL the Discord OAuth2 service should redirect to after successful OAuth authentication
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>Task containing <see cref="IDiscordCallbackApiResponse"/></returns>
        public async Task<IDiscordCallbackApiResponse> DiscordCallbackOrDefaultAsync(CancellationToken cancellationToken = default)
        {

            try
            {
                return await DiscordCallbackAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Provide the URL the Discord OAuth2 service should redirect to after successful OAuth authentication
        /// </summary>
        /// <remarks>
        /// Provide the URL the Discord OAuth2 service should redirect to after successful OAuth authentication
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>Task containing <see cref="IDiscordCallbackApiResponse"/></returns>
        public async Task<IDiscordCallbackApiResponse> DiscordCallbackAsync(CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? $"/oauth2/discord/callback" : HttpClient.BaseAddress.AbsolutePath + $"/oauth2/discord/callback";


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        DiscordCallbackApiResponse apiResponseLocalVar = new DiscordCallbackApiResponse(LoggerFactory.CreateLogger<DiscordCallbackApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, $"/oauth2/discord/callback", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterDiscordCallbackDefaultImplementation(apiResponseLocalVar);
                        Events.ExecuteOnDiscordCallback(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorDiscordCallbackDefaultImplementation(e, "/oauth2/discord/callback", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorDiscordCallback(e);
                throw;
            }
        }

        /// <summary>
        /// The <see cref="ApiResponse"/> class for HTTP response: NoContent.
        /// </summary>
        public class DiscordCallbackApiResponse : BraviLor.Launcher.Core.Api.Client.ApiResponse, IDiscordCallbackApiResponse
        {

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<DiscordCallbackApiResponse> Logger { get; }

            /// <summary>
            /// The constructor for <see cref="DiscordCallbackApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public DiscordCallbackApiResponse(ILogger<DiscordCallbackApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }




            #region Is NoContent



            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NoContent"/> is returned from the server
            /// </summary>
            public bool IsNoContent => System.Net.HttpStatusCode.NoContent == StatusCode;
            #endregion //Is NoContent


            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, @"An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
