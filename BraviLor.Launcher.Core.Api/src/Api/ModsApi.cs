using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;
using System;
using System.Collections.Generic;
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
    /// Events for ModsApi
    /// </summary>
    public class ModsApiEvents
    {
        /// <summary>
        /// Raised when the GetWukongMpModFiles API responds.
        /// </summary>
        public event EventHandler<ApiResponseEventArgs> OnGetWukongMpModFiles;
        /// <summary>
        /// Raised when the GetWukongMpModFiles request throws an error
        /// </summary>
        public event EventHandler<ExceptionEventArgs> OnErrorGetWukongMpModFiles;
        internal void ExecuteOnGetWukongMpModFiles(ModsApi.GetWukongMpModFilesApiResponse apiResponse)
        {
            OnGetWukongMpModFiles?.Invoke(this, new ApiResponseEventArgs(apiResponse));
        }

        internal void ExecuteOnErrorGetWukongMpModFiles(Exception exception)
        {
            OnErrorGetWukongMpModFiles?.Invoke(this, new ExceptionEventArgs(exception));
        }
    }

    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed class ModsApi : IModsApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// Logger 
        /// </summary>
        public ILogger<ModsApi> Logger { get; }

        /// <summary>
        /// An instance of the HttpClient
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Events for ModsApi
        /// </summary>
        public ModsApiEvents Events { get; }

        public TokenProvider<Client.BearerToken> BearerTokenProvider { get; }
        /// <summary>
        /// The constructor for <see cref="ModsApi"/>
        /// </summary>
        /// <param name="logger"></param>
        /// <param name="loggerFactory"></param>
        /// <param name="httpClient"></param>
        /// <param name="jsonSerializerOptionsProvider"></param>
        /// <param name="modsApiEvents"></param>
        /// <param name="bearerTokenProvider"></param>
        public ModsApi(ILogger<ModsApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, Client.JsonSerializerOptionsProvider jsonSerializerOptionsProvider, ModsApiEvents modsApiEvents, TokenProvider<Client.BearerToken> bearerTokenProvider)
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = LoggerFactory.CreateLogger<ModsApi>();
            HttpClient = httpClient;
            Events = modsApiEvents;
            BearerTokenProvider = bearerTokenProvider;
        }

        private void ValidateGetWukongMpModFiles(string loaderVersion, string modVersion)
        {
            if (loaderVersion == null)
                throw new ArgumentNullException(nameof(loaderVersion));

            if (modVersion == null)
                throw new ArgumentNullException(nameof(modVersion));

        }


        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="loaderVersion"></param>
        /// <param name="modVersion"></param>
        private void AfterGetWukongMpModFilesDefaultImplementation(IGetWukongMpModFilesApiResponse apiResponseLocalVar, string loaderVersion, string modVersion)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="loaderVersion"></param>
        /// <param name="modVersion"></param>
        private void OnErrorGetWukongMpModFilesDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string loaderVersion, string modVersion)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// Download the Wukong Multiplayer mod files for the specified mod version
        /// </summary>
        /// <remarks>
        /// Download the Wukong Multiplayer mod files for the specified mod version
        /// </remarks>
        /// <param name="loaderVersion">The mod loader version that the launcher is currently on</param>
        /// <param name="modVersion">The mod version that the launcher is currently on</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>Task containing <see cref="IGetWukongMpModFilesApiResponse"/></returns>
        public async Task<IGetWukongMpModFilesApiResponse> GetWukongMpModFilesOrDefaultAsync(string loaderVersion, string modVersion, CancellationToken cancellationToken = default)
        {

            try
            {
                return await GetWukongMpModFilesAsync(loaderVersion, modVersion, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Download the Wukong Multiplayer mod files for the specified mod version
        /// </summary>
        /// <remarks>
        /// Download the Wukong Multiplayer mod files for the specified mod version
        /// </remarks>
        /// <param name="loaderVersion">The mod loader version that the launcher is currently on</param>
        /// <param name="modVersion">The mod version that the launcher is currently on</param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task"/>Task containing <see cref="IGetWukongMpModFilesApiResponse"/></returns>
        public async Task<IGetWukongMpModFilesApiResponse> GetWukongMpModFilesAsync(string loaderVersion, string modVersion, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateGetWukongMpModFiles(loaderVersion, modVersion);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;

                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/mods/wukong-mp/{loaderVersion}/{modVersion}" : HttpClient.BaseAddress.AbsolutePath + "/api/mods/wukong-mp/{loaderVersion}/{modVersion}";
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BloaderVersion%7D", System.Uri.EscapeDataString(loaderVersion.ToString()));
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BmodVersion%7D", System.Uri.EscapeDataString(modVersion.ToString()));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();


                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    // select the first available Bearer token (if available)
                    {
                        BraviLor.Launcher.Core.Api.Client.BearerToken tokenBaseLocalVar = await this.BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                        tokenBaseLocalVars.Add(tokenBaseLocalVar);
                        tokenBaseLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);
                    }

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept(new[] { "application/json" });
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;

                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await this.HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

                        GetWukongMpModFilesApiResponse apiResponseLocalVar = new GetWukongMpModFilesApiResponse(LoggerFactory.CreateLogger<GetWukongMpModFilesApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, $"/api/mods/wukong-mp/{{loaderVersion}}/{{modVersion}}", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterGetWukongMpModFilesDefaultImplementation(apiResponseLocalVar, loaderVersion, modVersion);
                        Events.ExecuteOnGetWukongMpModFiles(apiResponseLocalVar);
                        // rate limit handling

                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (Client.TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                OnErrorGetWukongMpModFilesDefaultImplementation(e, "/api/mods/wukong-mp/{loaderVersion}/{modVersion}", uriBuilderLocalVar.Path, loaderVersion, modVersion);
                Events.ExecuteOnErrorGetWukongMpModFiles(e);
                throw;
            }
        }

        /// <summary>
        /// The <see cref="ApiResponse"/> class for the DTO type <see cref="WukongFilesVersionResponse" />.
        /// The DTO is served over the following HTTP response status code(s):
        /// - Code: OK, Type: <see cref="WukongFilesVersionResponse" />
        /// - Code: BadRequest, Type: <see cref="Error" />
        /// </summary>
        public class GetWukongMpModFilesApiResponse : BraviLor.Launcher.Core.Api.Client.ApiResponse, IGetWukongMpModFilesApiResponse, IOk<BraviLor.Launcher.Core.Api.Model.WukongFilesVersionResponse>, IBadRequest<BraviLor.Launcher.Core.Api.Model.Error>
        {

            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<GetWukongMpModFilesApiResponse> Logger { get; }

            /// <summary>
            /// The constructor for <see cref="GetWukongMpModFilesApiResponse"/>
            /// </summary>
            /// <param name="logger"></param>
            /// <param name="httpRequestMessage"></param>
            /// <param name="httpResponseMessage"></param>
            /// <param name="rawContent"></param>
            /// <param name="path"></param>
            /// <param name="requestedAt"></param>
            /// <param name="jsonSerializerOptions"></param>
            public GetWukongMpModFilesApiResponse(ILogger<GetWukongMpModFilesApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            #region Is Ok




            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> is returned from the server
            /// </summary>
            public bool IsOk => System.Net.HttpStatusCode.OK == StatusCode;


            /// <summary>
            /// Returns the response deserialized to type <see cref="WukongFilesVersionResponse"/>
            /// The DTO is returned with the response message StatusCode <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public BraviLor.Launcher.Core.Api.Model.WukongFilesVersionResponse Ok()
            {
                if (IsOk == false)
                    return null;

                return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.WukongFilesVersionResponse>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized to type <see cref="WukongFilesVersionResponse"/>
            /// </summary>
            /// <param name="result"><see cref="WukongFilesVersionResponse"/></param>
            /// <returns>true if the response can be deserialized to <see cref="WukongFilesVersionResponse"/></returns>
            public bool TryOk([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.WukongFilesVersionResponse result)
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




            #endregion //Is Ok

            #region Is BadRequest


            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.BadRequest"/> is returned from the server
            /// </summary>
            public bool IsBadRequest => System.Net.HttpStatusCode.BadRequest == StatusCode;


            /// <summary>
            /// Returns the response deserialized to type <see cref="Error"/>
            /// The DTO is returned with the response message StatusCode <see cref="HttpStatusCode.BadRequest"/>
            /// </summary>
            public BraviLor.Launcher.Core.Api.Model.Error BadRequest()
            {
                if (IsBadRequest == false)
                    return null;

                return JsonSerializer.Deserialize<BraviLor.Launcher.Core.Api.Model.Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Returns true if the response can be deserialized to type <see cref="Error"/>
            /// </summary>
            /// <param name="result"><see cref="Error"/></param>
            /// <returns>true if the response can be deserialized to <see cref="Error"/></returns>
            public bool TryBadRequest([NotNullWhen(true)] out BraviLor.Launcher.Core.Api.Model.Error result)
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




            #endregion //Is BadRequest




            #region Is Unauthorized


            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> is returned from the server
            /// </summary>
            public bool IsUnauthorized => System.Net.HttpStatusCode.Unauthorized == StatusCode;

            #endregion //Is Unauthorized



            #region Is Forbidden


            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Forbidden"/> is returned from the server
            /// </summary>
            public bool IsForbidden => System.Net.HttpStatusCode.Forbidden == StatusCode;

            #endregion //Is Forbidden


            private void OnDeserializationErrorDefaultImplementation(Exception exception, HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, @"An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
