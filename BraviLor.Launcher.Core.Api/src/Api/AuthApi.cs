using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Web;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Launcher.Core.Api.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the API endpoints
    /// </summary>
    public sealed partial class AuthApi : IAuthApi, IApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<AuthApi> Logger { get; }

        /// <summary>
        /// An individual HTTP client for this API client.
        /// </summary>
        /// <remarks>Warning!!! Take great care with the HttpClient and do not use unless you fully understand the risks.</remarks>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// The events raised by this API client.
        /// </summary>
        public AuthApiEvents Events { get; }

        /// <summary>
        /// Gets the token provider used to retrieve bearer tokens for requests.
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthApi"/> class using Dependency Injection.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="loggerFactory">An instance of <see cref="ILoggerFactory"/></param>
        /// <param name="httpClient">An instance of <see cref="HttpClient"/></param>
        /// <param name="jsonSerializerOptionsProvider">A shared <see cref="JsonSerializerOptions"/> for client serialization and deserialization.</param>
        /// <param name="authApiEvents">Events for <see cref="AuthApi"/>.</param>
        /// <param name="bearerTokenProvider">Token provider for Bearer scheme.</param>
        public AuthApi(ILogger<AuthApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, AuthApiEvents authApiEvents, TokenProvider<BearerToken> bearerTokenProvider)
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = LoggerFactory.CreateLogger<AuthApi>();
            HttpClient = httpClient;
            Events = authApiEvents;
            BearerTokenProvider = bearerTokenProvider;
        }

        /// <summary>
        /// Authorize with Discord.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterAuthorizeDefaultImplementation(IAuthorizeApiResponse apiResponse, DiscordIntent intent)
        {
            bool suppressDefaultLog = false;
            AfterAuthorize(ref suppressDefaultLog, apiResponse, intent);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for Authorize.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterAuthorize(ref bool suppressDefaultLog, IAuthorizeApiResponse apiResponse, DiscordIntent intent);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorAuthorizeDefaultImplementation(Exception exception, string pathFormat, string path, DiscordIntent intent)
        {
            bool suppressDefaultLog = false;
            OnErrorAuthorize(ref suppressDefaultLog, exception, pathFormat, path, intent);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorAuthorize(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, DiscordIntent intent);

        /// <summary>
        /// Authorize with Discord.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="IAuthApi.AuthorizeAsync(DiscordIntent, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IAuthorizeApiResponse</returns>
        public async Task<IAuthorizeApiResponse> AuthorizeOrDefaultAsync(DiscordIntent intent, CancellationToken cancellationToken = default)
        {
            try
            {
                return await AuthorizeAsync(intent, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Authorize with Discord.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IAuthorizeApiResponse</returns>
        public async Task<IAuthorizeApiResponse> AuthorizeAsync(DiscordIntent intent, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/discord/authorize" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/discord/authorize";
                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    parseQueryStringLocalVar["Intent"] = ClientUtils.ParameterToString(intent, "o");
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        AuthorizeApiResponse apiResponseLocalVar = new AuthorizeApiResponse(LoggerFactory.CreateLogger<AuthorizeApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/discord/authorize", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterAuthorizeDefaultImplementation(apiResponseLocalVar, intent);
                        Events.ExecuteOnAuthorize(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorAuthorizeDefaultImplementation(exceptionLocalVar, "/api/auth/discord/authorize", uriBuilderLocalVar.Path, intent);
                Events.ExecuteOnErrorAuthorize(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateChangePassword(ChangePasswordRequest changePasswordRequest)
        {
            if (changePasswordRequest == null)
                throw new ArgumentNullException(nameof(changePasswordRequest));
        }

        /// <summary>
        /// Change the current user's password.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterChangePasswordDefaultImplementation(IChangePasswordApiResponse apiResponse, ChangePasswordRequest changePasswordRequest)
        {
            bool suppressDefaultLog = false;
            AfterChangePassword(ref suppressDefaultLog, apiResponse, changePasswordRequest);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for ChangePassword.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterChangePassword(ref bool suppressDefaultLog, IChangePasswordApiResponse apiResponse, ChangePasswordRequest changePasswordRequest);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorChangePasswordDefaultImplementation(Exception exception, string pathFormat, string path, ChangePasswordRequest changePasswordRequest)
        {
            bool suppressDefaultLog = false;
            OnErrorChangePassword(ref suppressDefaultLog, exception, pathFormat, path, changePasswordRequest);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorChangePassword(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, ChangePasswordRequest changePasswordRequest);

        /// <summary>
        /// Change the current user's password.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.ChangePasswordAsync(ChangePasswordRequest, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IChangePasswordApiResponse</returns>
        public async Task<IChangePasswordApiResponse> ChangePasswordOrDefaultAsync(ChangePasswordRequest changePasswordRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await ChangePasswordAsync(changePasswordRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Change the current user's password.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IChangePasswordApiResponse</returns>
        public async Task<IChangePasswordApiResponse> ChangePasswordAsync(ChangePasswordRequest changePasswordRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateChangePassword(changePasswordRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/change-password" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/change-password";
                    httpRequestMessageLocalVar.Content = (changePasswordRequest as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(changePasswordRequest, _jsonSerializerOptions)) : new StreamContent(changePasswordRequest as object as Stream);
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        ChangePasswordApiResponse apiResponseLocalVar = new ChangePasswordApiResponse(LoggerFactory.CreateLogger<ChangePasswordApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/change-password", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterChangePasswordDefaultImplementation(apiResponseLocalVar, changePasswordRequest);
                        Events.ExecuteOnChangePassword(apiResponseLocalVar);
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorChangePasswordDefaultImplementation(exceptionLocalVar, "/api/auth/change-password", uriBuilderLocalVar.Path, changePasswordRequest);
                Events.ExecuteOnErrorChangePassword(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateDiscordLogin(DiscordLoginRequest discordLoginRequest)
        {
            if (discordLoginRequest == null)
                throw new ArgumentNullException(nameof(discordLoginRequest));
        }

        /// <summary>
        /// Sign in using a Discord OAuth code.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterDiscordLoginDefaultImplementation(IDiscordLoginApiResponse apiResponse, DiscordLoginRequest discordLoginRequest)
        {
            bool suppressDefaultLog = false;
            AfterDiscordLogin(ref suppressDefaultLog, apiResponse, discordLoginRequest);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for DiscordLogin.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterDiscordLogin(ref bool suppressDefaultLog, IDiscordLoginApiResponse apiResponse, DiscordLoginRequest discordLoginRequest);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorDiscordLoginDefaultImplementation(Exception exception, string pathFormat, string path, DiscordLoginRequest discordLoginRequest)
        {
            bool suppressDefaultLog = false;
            OnErrorDiscordLogin(ref suppressDefaultLog, exception, pathFormat, path, discordLoginRequest);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorDiscordLogin(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, DiscordLoginRequest discordLoginRequest);

        /// <summary>
        /// Sign in using a Discord OAuth code.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.DiscordLoginAsync(DiscordLoginRequest, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDiscordLoginApiResponse</returns>
        public async Task<IDiscordLoginApiResponse> DiscordLoginOrDefaultAsync(DiscordLoginRequest discordLoginRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await DiscordLoginAsync(discordLoginRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Sign in using a Discord OAuth code.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDiscordLoginApiResponse</returns>
        public async Task<IDiscordLoginApiResponse> DiscordLoginAsync(DiscordLoginRequest discordLoginRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateDiscordLogin(discordLoginRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/discord/login" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/discord/login";
                    httpRequestMessageLocalVar.Content = (discordLoginRequest as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(discordLoginRequest, _jsonSerializerOptions)) : new StreamContent(discordLoginRequest as object as Stream);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        DiscordLoginApiResponse apiResponseLocalVar = new DiscordLoginApiResponse(LoggerFactory.CreateLogger<DiscordLoginApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/discord/login", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterDiscordLoginDefaultImplementation(apiResponseLocalVar, discordLoginRequest);
                        Events.ExecuteOnDiscordLogin(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorDiscordLoginDefaultImplementation(exceptionLocalVar, "/api/auth/discord/login", uriBuilderLocalVar.Path, discordLoginRequest);
                Events.ExecuteOnErrorDiscordLogin(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateDiscordLoginPkce(DiscordLoginPkceRequest discordLoginPkceRequest)
        {
            if (discordLoginPkceRequest == null)
                throw new ArgumentNullException(nameof(discordLoginPkceRequest));
        }

        /// <summary>
        /// Sign in using a Discord OAuth code with PKCE.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterDiscordLoginPkceDefaultImplementation(IDiscordLoginPkceApiResponse apiResponse, DiscordLoginPkceRequest discordLoginPkceRequest)
        {
            bool suppressDefaultLog = false;
            AfterDiscordLoginPkce(ref suppressDefaultLog, apiResponse, discordLoginPkceRequest);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for DiscordLoginPkce.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterDiscordLoginPkce(ref bool suppressDefaultLog, IDiscordLoginPkceApiResponse apiResponse, DiscordLoginPkceRequest discordLoginPkceRequest);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorDiscordLoginPkceDefaultImplementation(Exception exception, string pathFormat, string path, DiscordLoginPkceRequest discordLoginPkceRequest)
        {
            bool suppressDefaultLog = false;
            OnErrorDiscordLoginPkce(ref suppressDefaultLog, exception, pathFormat, path, discordLoginPkceRequest);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorDiscordLoginPkce(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, DiscordLoginPkceRequest discordLoginPkceRequest);

        /// <summary>
        /// Sign in using a Discord OAuth code with PKCE.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.DiscordLoginPkceAsync(DiscordLoginPkceRequest, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDiscordLoginPkceApiResponse</returns>
        public async Task<IDiscordLoginPkceApiResponse> DiscordLoginPkceOrDefaultAsync(DiscordLoginPkceRequest discordLoginPkceRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await DiscordLoginPkceAsync(discordLoginPkceRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Sign in using a Discord OAuth code with PKCE.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IDiscordLoginPkceApiResponse</returns>
        public async Task<IDiscordLoginPkceApiResponse> DiscordLoginPkceAsync(DiscordLoginPkceRequest discordLoginPkceRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateDiscordLoginPkce(discordLoginPkceRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/discord/login/pkce" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/discord/login/pkce";
                    httpRequestMessageLocalVar.Content = (discordLoginPkceRequest as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(discordLoginPkceRequest, _jsonSerializerOptions)) : new StreamContent(discordLoginPkceRequest as object as Stream);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        DiscordLoginPkceApiResponse apiResponseLocalVar = new DiscordLoginPkceApiResponse(LoggerFactory.CreateLogger<DiscordLoginPkceApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/discord/login/pkce", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterDiscordLoginPkceDefaultImplementation(apiResponseLocalVar, discordLoginPkceRequest);
                        Events.ExecuteOnDiscordLoginPkce(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorDiscordLoginPkceDefaultImplementation(exceptionLocalVar, "/api/auth/discord/login/pkce", uriBuilderLocalVar.Path, discordLoginPkceRequest);
                Events.ExecuteOnErrorDiscordLoginPkce(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateLink(DiscordLinkRequest discordLinkRequest)
        {
            if (discordLinkRequest == null)
                throw new ArgumentNullException(nameof(discordLinkRequest));
        }

        /// <summary>
        /// Link the current user account with a Discord account using an OAuth code.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterLinkDefaultImplementation(ILinkApiResponse apiResponse, DiscordLinkRequest discordLinkRequest)
        {
            bool suppressDefaultLog = false;
            AfterLink(ref suppressDefaultLog, apiResponse, discordLinkRequest);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for Link.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterLink(ref bool suppressDefaultLog, ILinkApiResponse apiResponse, DiscordLinkRequest discordLinkRequest);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorLinkDefaultImplementation(Exception exception, string pathFormat, string path, DiscordLinkRequest discordLinkRequest)
        {
            bool suppressDefaultLog = false;
            OnErrorLink(ref suppressDefaultLog, exception, pathFormat, path, discordLinkRequest);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorLink(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, DiscordLinkRequest discordLinkRequest);

        /// <summary>
        /// Link the current user account with a Discord account using an OAuth code.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.LinkAsync(DiscordLinkRequest, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILinkApiResponse</returns>
        public async Task<ILinkApiResponse> LinkOrDefaultAsync(DiscordLinkRequest discordLinkRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await LinkAsync(discordLinkRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Link the current user account with a Discord account using an OAuth code.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILinkApiResponse</returns>
        public async Task<ILinkApiResponse> LinkAsync(DiscordLinkRequest discordLinkRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateLink(discordLinkRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/discord/link" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/discord/link";
                    httpRequestMessageLocalVar.Content = (discordLinkRequest as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(discordLinkRequest, _jsonSerializerOptions)) : new StreamContent(discordLinkRequest as object as Stream);
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        LinkApiResponse apiResponseLocalVar = new LinkApiResponse(LoggerFactory.CreateLogger<LinkApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/discord/link", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterLinkDefaultImplementation(apiResponseLocalVar, discordLinkRequest);
                        Events.ExecuteOnLink(apiResponseLocalVar);
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorLinkDefaultImplementation(exceptionLocalVar, "/api/auth/discord/link", uriBuilderLocalVar.Path, discordLinkRequest);
                Events.ExecuteOnErrorLink(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateLogin(LoginCommand loginCommand)
        {
            if (loginCommand == null)
                throw new ArgumentNullException(nameof(loginCommand));
        }

        /// <summary>
        /// Sign in using local or LDAP credentials.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterLoginDefaultImplementation(ILoginApiResponse apiResponse, LoginCommand loginCommand)
        {
            bool suppressDefaultLog = false;
            AfterLogin(ref suppressDefaultLog, apiResponse, loginCommand);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for Login.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterLogin(ref bool suppressDefaultLog, ILoginApiResponse apiResponse, LoginCommand loginCommand);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorLoginDefaultImplementation(Exception exception, string pathFormat, string path, LoginCommand loginCommand)
        {
            bool suppressDefaultLog = false;
            OnErrorLogin(ref suppressDefaultLog, exception, pathFormat, path, loginCommand);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorLogin(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, LoginCommand loginCommand);

        /// <summary>
        /// Sign in using local or LDAP credentials.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.LoginAsync(LoginCommand, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILoginApiResponse</returns>
        public async Task<ILoginApiResponse> LoginOrDefaultAsync(LoginCommand loginCommand, CancellationToken cancellationToken = default)
        {
            try
            {
                return await LoginAsync(loginCommand, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Sign in using local or LDAP credentials.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILoginApiResponse</returns>
        public async Task<ILoginApiResponse> LoginAsync(LoginCommand loginCommand, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateLogin(loginCommand);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/login" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/login";
                    httpRequestMessageLocalVar.Content = (loginCommand as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(loginCommand, _jsonSerializerOptions)) : new StreamContent(loginCommand as object as Stream);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json", "application/problem+json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        LoginApiResponse apiResponseLocalVar = new LoginApiResponse(LoggerFactory.CreateLogger<LoginApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/login", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterLoginDefaultImplementation(apiResponseLocalVar, loginCommand);
                        Events.ExecuteOnLogin(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorLoginDefaultImplementation(exceptionLocalVar, "/api/auth/login", uriBuilderLocalVar.Path, loginCommand);
                Events.ExecuteOnErrorLogin(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateLogout(RefreshRequest refreshRequest)
        {
            if (refreshRequest == null)
                throw new ArgumentNullException(nameof(refreshRequest));
        }

        /// <summary>
        /// Invalidate the provided refresh token.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterLogoutDefaultImplementation(ILogoutApiResponse apiResponse, RefreshRequest refreshRequest)
        {
            bool suppressDefaultLog = false;
            AfterLogout(ref suppressDefaultLog, apiResponse, refreshRequest);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for Logout.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterLogout(ref bool suppressDefaultLog, ILogoutApiResponse apiResponse, RefreshRequest refreshRequest);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorLogoutDefaultImplementation(Exception exception, string pathFormat, string path, RefreshRequest refreshRequest)
        {
            bool suppressDefaultLog = false;
            OnErrorLogout(ref suppressDefaultLog, exception, pathFormat, path, refreshRequest);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorLogout(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, RefreshRequest refreshRequest);

        /// <summary>
        /// Invalidate the provided refresh token.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.LogoutAsync(RefreshRequest, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILogoutApiResponse</returns>
        public async Task<ILogoutApiResponse> LogoutOrDefaultAsync(RefreshRequest refreshRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await LogoutAsync(refreshRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Invalidate the provided refresh token.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ILogoutApiResponse</returns>
        public async Task<ILogoutApiResponse> LogoutAsync(RefreshRequest refreshRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateLogout(refreshRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/logout" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/logout";
                    httpRequestMessageLocalVar.Content = (refreshRequest as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(refreshRequest, _jsonSerializerOptions)) : new StreamContent(refreshRequest as object as Stream);

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        LogoutApiResponse apiResponseLocalVar = new LogoutApiResponse(LoggerFactory.CreateLogger<LogoutApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/logout", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterLogoutDefaultImplementation(apiResponseLocalVar, refreshRequest);
                        Events.ExecuteOnLogout(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorLogoutDefaultImplementation(exceptionLocalVar, "/api/auth/logout", uriBuilderLocalVar.Path, refreshRequest);
                Events.ExecuteOnErrorLogout(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateRefresh(RefreshRequest refreshRequest)
        {
            if (refreshRequest == null)
                throw new ArgumentNullException(nameof(refreshRequest));
        }

        /// <summary>
        /// Rotate refresh token and get new access token.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterRefreshDefaultImplementation(IRefreshApiResponse apiResponse, RefreshRequest refreshRequest)
        {
            bool suppressDefaultLog = false;
            AfterRefresh(ref suppressDefaultLog, apiResponse, refreshRequest);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for Refresh.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterRefresh(ref bool suppressDefaultLog, IRefreshApiResponse apiResponse, RefreshRequest refreshRequest);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorRefreshDefaultImplementation(Exception exception, string pathFormat, string path, RefreshRequest refreshRequest)
        {
            bool suppressDefaultLog = false;
            OnErrorRefresh(ref suppressDefaultLog, exception, pathFormat, path, refreshRequest);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorRefresh(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, RefreshRequest refreshRequest);

        /// <summary>
        /// Rotate refresh token and get new access token.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.RefreshAsync(RefreshRequest, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRefreshApiResponse</returns>
        public async Task<IRefreshApiResponse> RefreshOrDefaultAsync(RefreshRequest refreshRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await RefreshAsync(refreshRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Rotate refresh token and get new access token.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRefreshApiResponse</returns>
        public async Task<IRefreshApiResponse> RefreshAsync(RefreshRequest refreshRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateRefresh(refreshRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/refresh" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/refresh";
                    httpRequestMessageLocalVar.Content = (refreshRequest as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(refreshRequest, _jsonSerializerOptions)) : new StreamContent(refreshRequest as object as Stream);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        RefreshApiResponse apiResponseLocalVar = new RefreshApiResponse(LoggerFactory.CreateLogger<RefreshApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/refresh", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterRefreshDefaultImplementation(apiResponseLocalVar, refreshRequest);
                        Events.ExecuteOnRefresh(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorRefreshDefaultImplementation(exceptionLocalVar, "/api/auth/refresh", uriBuilderLocalVar.Path, refreshRequest);
                Events.ExecuteOnErrorRefresh(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateRegister(CreateUserRequest createUserRequest)
        {
            if (createUserRequest == null)
                throw new ArgumentNullException(nameof(createUserRequest));
        }

        /// <summary>
        /// Register a new user account.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterRegisterDefaultImplementation(IRegisterApiResponse apiResponse, CreateUserRequest createUserRequest)
        {
            bool suppressDefaultLog = false;
            AfterRegister(ref suppressDefaultLog, apiResponse, createUserRequest);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for Register.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterRegister(ref bool suppressDefaultLog, IRegisterApiResponse apiResponse, CreateUserRequest createUserRequest);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorRegisterDefaultImplementation(Exception exception, string pathFormat, string path, CreateUserRequest createUserRequest)
        {
            bool suppressDefaultLog = false;
            OnErrorRegister(ref suppressDefaultLog, exception, pathFormat, path, createUserRequest);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorRegister(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, CreateUserRequest createUserRequest);

        /// <summary>
        /// Register a new user account.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.RegisterAsync(CreateUserRequest, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRegisterApiResponse</returns>
        public async Task<IRegisterApiResponse> RegisterOrDefaultAsync(CreateUserRequest createUserRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await RegisterAsync(createUserRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Register a new user account.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IRegisterApiResponse</returns>
        public async Task<IRegisterApiResponse> RegisterAsync(CreateUserRequest createUserRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateRegister(createUserRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/register" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/register";
                    httpRequestMessageLocalVar.Content = (createUserRequest as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(createUserRequest, _jsonSerializerOptions)) : new StreamContent(createUserRequest as object as Stream);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        RegisterApiResponse apiResponseLocalVar = new RegisterApiResponse(LoggerFactory.CreateLogger<RegisterApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/register", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterRegisterDefaultImplementation(apiResponseLocalVar, createUserRequest);
                        Events.ExecuteOnRegister(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorRegisterDefaultImplementation(exceptionLocalVar, "/api/auth/register", uriBuilderLocalVar.Path, createUserRequest);
                Events.ExecuteOnErrorRegister(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateResetPassword(PasswordResetRequest passwordResetRequest)
        {
            if (passwordResetRequest == null)
                throw new ArgumentNullException(nameof(passwordResetRequest));
        }

        /// <summary>
        /// Reset the password for an account using a reset token.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterResetPasswordDefaultImplementation(IResetPasswordApiResponse apiResponse, PasswordResetRequest passwordResetRequest)
        {
            bool suppressDefaultLog = false;
            AfterResetPassword(ref suppressDefaultLog, apiResponse, passwordResetRequest);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for ResetPassword.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterResetPassword(ref bool suppressDefaultLog, IResetPasswordApiResponse apiResponse, PasswordResetRequest passwordResetRequest);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorResetPasswordDefaultImplementation(Exception exception, string pathFormat, string path, PasswordResetRequest passwordResetRequest)
        {
            bool suppressDefaultLog = false;
            OnErrorResetPassword(ref suppressDefaultLog, exception, pathFormat, path, passwordResetRequest);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorResetPassword(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, PasswordResetRequest passwordResetRequest);

        /// <summary>
        /// Reset the password for an account using a reset token.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.ResetPasswordAsync(PasswordResetRequest, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IResetPasswordApiResponse</returns>
        public async Task<IResetPasswordApiResponse> ResetPasswordOrDefaultAsync(PasswordResetRequest passwordResetRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await ResetPasswordAsync(passwordResetRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Reset the password for an account using a reset token.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IResetPasswordApiResponse</returns>
        public async Task<IResetPasswordApiResponse> ResetPasswordAsync(PasswordResetRequest passwordResetRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateResetPassword(passwordResetRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/password-reset/confirm" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/password-reset/confirm";
                    httpRequestMessageLocalVar.Content = (passwordResetRequest as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(passwordResetRequest, _jsonSerializerOptions)) : new StreamContent(passwordResetRequest as object as Stream);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        ResetPasswordApiResponse apiResponseLocalVar = new ResetPasswordApiResponse(LoggerFactory.CreateLogger<ResetPasswordApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/password-reset/confirm", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterResetPasswordDefaultImplementation(apiResponseLocalVar, passwordResetRequest);
                        Events.ExecuteOnResetPassword(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorResetPasswordDefaultImplementation(exceptionLocalVar, "/api/auth/password-reset/confirm", uriBuilderLocalVar.Path, passwordResetRequest);
                Events.ExecuteOnErrorResetPassword(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        private void ValidateSendPasswordResetEmail(SendPasswordResetEmailRequest sendPasswordResetEmailRequest)
        {
            if (sendPasswordResetEmailRequest == null)
                throw new ArgumentNullException(nameof(sendPasswordResetEmailRequest));
        }

        /// <summary>
        /// Send a password reset email if the account exists.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterSendPasswordResetEmailDefaultImplementation(ISendPasswordResetEmailApiResponse apiResponse, SendPasswordResetEmailRequest sendPasswordResetEmailRequest)
        {
            bool suppressDefaultLog = false;
            AfterSendPasswordResetEmail(ref suppressDefaultLog, apiResponse, sendPasswordResetEmailRequest);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for SendPasswordResetEmail.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterSendPasswordResetEmail(ref bool suppressDefaultLog, ISendPasswordResetEmailApiResponse apiResponse, SendPasswordResetEmailRequest sendPasswordResetEmailRequest);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorSendPasswordResetEmailDefaultImplementation(Exception exception, string pathFormat, string path, SendPasswordResetEmailRequest sendPasswordResetEmailRequest)
        {
            bool suppressDefaultLog = false;
            OnErrorSendPasswordResetEmail(ref suppressDefaultLog, exception, pathFormat, path, sendPasswordResetEmailRequest);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorSendPasswordResetEmail(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path, SendPasswordResetEmailRequest sendPasswordResetEmailRequest);

        /// <summary>
        /// Send a password reset email if the account exists.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.SendPasswordResetEmailAsync(SendPasswordResetEmailRequest, CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISendPasswordResetEmailApiResponse</returns>
        public async Task<ISendPasswordResetEmailApiResponse> SendPasswordResetEmailOrDefaultAsync(SendPasswordResetEmailRequest sendPasswordResetEmailRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await SendPasswordResetEmailAsync(sendPasswordResetEmailRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Send a password reset email if the account exists.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of ISendPasswordResetEmailApiResponse</returns>
        public async Task<ISendPasswordResetEmailApiResponse> SendPasswordResetEmailAsync(SendPasswordResetEmailRequest sendPasswordResetEmailRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateSendPasswordResetEmail(sendPasswordResetEmailRequest);
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/password-reset/request" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/password-reset/request";
                    httpRequestMessageLocalVar.Content = (sendPasswordResetEmailRequest as object as Stream) == null ? new StringContent(JsonSerializer.Serialize(sendPasswordResetEmailRequest, _jsonSerializerOptions)) : new StreamContent(sendPasswordResetEmailRequest as object as Stream);
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    string contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/problem+json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        SendPasswordResetEmailApiResponse apiResponseLocalVar = new SendPasswordResetEmailApiResponse(LoggerFactory.CreateLogger<SendPasswordResetEmailApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/password-reset/request", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterSendPasswordResetEmailDefaultImplementation(apiResponseLocalVar, sendPasswordResetEmailRequest);
                        Events.ExecuteOnSendPasswordResetEmail(apiResponseLocalVar);
                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorSendPasswordResetEmailDefaultImplementation(exceptionLocalVar, "/api/auth/password-reset/request", uriBuilderLocalVar.Path, sendPasswordResetEmailRequest);
                Events.ExecuteOnErrorSendPasswordResetEmail(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// Unlink the current user account from their Discord account.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        private void AfterUnlinkDefaultImplementation(IUnlinkApiResponse apiResponse)
        {
            bool suppressDefaultLog = false;
            AfterUnlink(ref suppressDefaultLog, apiResponse);
            if (!suppressDefaultLog)
                Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponse.DownloadedAt - apiResponse.RequestedAt).TotalSeconds, apiResponse.StatusCode, apiResponse.Path);
        }

        /// <summary>
        /// Executes after the server processes a request for Unlink.
        /// </summary>
        /// <param name="apiResponse">Instance of the JSON response from the server.</param>
        partial void AfterUnlink(ref bool suppressDefaultLog, IUnlinkApiResponse apiResponse);

        /// <summary>
        /// Logs exceptions that occur while retrieving the server response.
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        private void OnErrorUnlinkDefaultImplementation(Exception exception, string pathFormat, string path)
        {
            bool suppressDefaultLog = false;
            OnErrorUnlink(ref suppressDefaultLog, exception, pathFormat, path);
            if (!suppressDefaultLog)
                Logger.LogError(exception, "An error occurred while sending the request to the server.");
        }

        /// <summary>
        /// A method called when an error occurs while retrieving the server response.
        /// <list type="bullet">
        /// <item>
        /// <description>You may set <paramref name="suppressDefaultLog"/> to true if you wish to suppress the default behavior.</description>
        /// </item>
        /// </list>
        /// </summary>
        /// <param name="exception">The exception</param>
        /// <param name="pathFormat">The route template for the request path.</param>
        /// <param name="path">The actual request path with user values.</param>
        partial void OnErrorUnlink(ref bool suppressDefaultLog, Exception exception, string pathFormat, string path);

        /// <summary>
        /// Unlink the current user account from their Discord account.
        /// </summary>
        /// <remarks>
        /// This method wraps the <see cref="AuthApi.UnlinkAsync(CancellationToken)"/> method, catching any exceptions.
        /// </remarks>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IUnlinkApiResponse</returns>
        public async Task<IUnlinkApiResponse> UnlinkOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            try
            {
                return await UnlinkAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Unlink the current user account from their Discord account.
        /// </summary>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IUnlinkApiResponse</returns>
        public async Task<IUnlinkApiResponse> UnlinkAsync(CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/auth/discord/unlink" : HttpClient.BaseAddress.AbsolutePath + "/api/auth/discord/unlink";
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    BearerToken tokenLocalVar = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, "");

                    string acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;
                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        UnlinkApiResponse apiResponseLocalVar = new UnlinkApiResponse(LoggerFactory.CreateLogger<UnlinkApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/auth/discord/unlink", requestedAtLocalVar, _jsonSerializerOptions);
                        AfterUnlinkDefaultImplementation(apiResponseLocalVar);
                        Events.ExecuteOnUnlink(apiResponseLocalVar);
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception exceptionLocalVar)
            {
                OnErrorUnlinkDefaultImplementation(exceptionLocalVar, "/api/auth/discord/unlink", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorUnlink(exceptionLocalVar);
                throw;
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.AuthorizeAsync(DiscordIntent, CancellationToken)" /> http request info
        /// </summary>
        public class AuthorizeApiResponse : ApiResponse, IAuthorizeApiResponse, IApiResponse, IOk<string>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<AuthorizeApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public AuthorizeApiResponse(ILogger<AuthorizeApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="string"/>.
            /// </summary>
            public string Ok()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<string>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="string"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryOk([NotNullWhen(returnValue: true)] out string result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.ChangePasswordAsync(ChangePasswordRequest, CancellationToken)" /> http request info
        /// </summary>
        public class ChangePasswordApiResponse : ApiResponse, IChangePasswordApiResponse, IApiResponse, IOk<AuthResult>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<ChangePasswordApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public ChangePasswordApiResponse(ILogger<ChangePasswordApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            public AuthResult Ok()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<AuthResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryOk([NotNullWhen(returnValue: true)] out AuthResult result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Unauthorized.
            /// </summary>
            public bool IsUnauthorized => (System.Net.HttpStatusCode.Unauthorized == StatusCode);

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.DiscordLoginAsync(DiscordLoginRequest, CancellationToken)" /> http request info
        /// </summary>
        public class DiscordLoginApiResponse : ApiResponse, IDiscordLoginApiResponse, IApiResponse, IOk<AuthResult>, IBadRequest<Error>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<DiscordLoginApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public DiscordLoginApiResponse(ILogger<DiscordLoginApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            public AuthResult Ok()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<AuthResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryOk([NotNullWhen(returnValue: true)] out AuthResult result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned BadRequest.
            /// </summary>
            public bool IsBadRequest => (System.Net.HttpStatusCode.BadRequest == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="Error"/>.
            /// </summary>
            public Error BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="Error"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryBadRequest([NotNullWhen(returnValue: true)] out Error result)
            {
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.DiscordLoginPkceAsync(DiscordLoginPkceRequest, CancellationToken)" /> http request info
        /// </summary>
        public class DiscordLoginPkceApiResponse : ApiResponse, IDiscordLoginPkceApiResponse, IApiResponse, IOk<AuthResult>, IBadRequest<Error>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<DiscordLoginPkceApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public DiscordLoginPkceApiResponse(ILogger<DiscordLoginPkceApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            public AuthResult Ok()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<AuthResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryOk([NotNullWhen(returnValue: true)] out AuthResult result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned BadRequest.
            /// </summary>
            public bool IsBadRequest => (System.Net.HttpStatusCode.BadRequest == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="Error"/>.
            /// </summary>
            public Error BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="Error"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryBadRequest([NotNullWhen(returnValue: true)] out Error result)
            {
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.LinkAsync(DiscordLinkRequest, CancellationToken)" /> http request info
        /// </summary>
        public class LinkApiResponse : ApiResponse, ILinkApiResponse, IApiResponse, IBadRequest<Error>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<LinkApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public LinkApiResponse(ILogger<LinkApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned BadRequest.
            /// </summary>
            public bool IsBadRequest => (System.Net.HttpStatusCode.BadRequest == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="Error"/>.
            /// </summary>
            public Error BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="Error"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryBadRequest([NotNullWhen(returnValue: true)] out Error result)
            {
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Unauthorized.
            /// </summary>
            public bool IsUnauthorized => (System.Net.HttpStatusCode.Unauthorized == StatusCode);

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.LoginAsync(LoginCommand, CancellationToken)" /> http request info
        /// </summary>
        public class LoginApiResponse : ApiResponse, ILoginApiResponse, IApiResponse, IOk<AuthResult>, IBadRequest<ProblemDetails>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<LoginApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public LoginApiResponse(ILogger<LoginApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            public AuthResult Ok()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<AuthResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryOk([NotNullWhen(returnValue: true)] out AuthResult result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned BadRequest.
            /// </summary>
            public bool IsBadRequest => (System.Net.HttpStatusCode.BadRequest == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="ProblemDetails"/>.
            /// </summary>
            public ProblemDetails BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ProblemDetails>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="ProblemDetails"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryBadRequest([NotNullWhen(returnValue: true)] out ProblemDetails result)
            {
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.LogoutAsync(RefreshRequest, CancellationToken)" /> http request info
        /// </summary>
        public class LogoutApiResponse : ApiResponse, ILogoutApiResponse, IApiResponse
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<LogoutApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public LogoutApiResponse(ILogger<LogoutApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned NoContent.
            /// </summary>
            public bool IsNoContent => (System.Net.HttpStatusCode.NoContent == StatusCode);

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.RefreshAsync(RefreshRequest, CancellationToken)" /> http request info
        /// </summary>
        public class RefreshApiResponse : ApiResponse, IRefreshApiResponse, IApiResponse, IOk<RefreshAuthResult>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<RefreshApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public RefreshApiResponse(ILogger<RefreshApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="RefreshAuthResult"/>.
            /// </summary>
            public RefreshAuthResult Ok()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<RefreshAuthResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="RefreshAuthResult"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryOk([NotNullWhen(returnValue: true)] out RefreshAuthResult result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.RegisterAsync(CreateUserRequest, CancellationToken)" /> http request info
        /// </summary>
        public class RegisterApiResponse : ApiResponse, IRegisterApiResponse, IApiResponse, IBadRequest<string>, IOk<AuthResult>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<RegisterApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public RegisterApiResponse(ILogger<RegisterApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned BadRequest.
            /// </summary>
            public bool IsBadRequest => (System.Net.HttpStatusCode.BadRequest == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="string"/>.
            /// </summary>
            public string BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<string>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="string"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryBadRequest([NotNullWhen(returnValue: true)] out string result)
            {
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            public AuthResult Ok()
            {
                if (!IsOk)
                    return null;

                return JsonSerializer.Deserialize<AuthResult>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="AuthResult"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryOk([NotNullWhen(returnValue: true)] out AuthResult result)
            {
                result = null;

                try
                {
                    result = Ok();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.ResetPasswordAsync(PasswordResetRequest, CancellationToken)" /> http request info
        /// </summary>
        public class ResetPasswordApiResponse : ApiResponse, IResetPasswordApiResponse, IApiResponse, IBadRequest<ProblemDetails>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<ResetPasswordApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public ResetPasswordApiResponse(ILogger<ResetPasswordApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned BadRequest.
            /// </summary>
            public bool IsBadRequest => (System.Net.HttpStatusCode.BadRequest == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="ProblemDetails"/>.
            /// </summary>
            public ProblemDetails BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ProblemDetails>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="ProblemDetails"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryBadRequest([NotNullWhen(returnValue: true)] out ProblemDetails result)
            {
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.SendPasswordResetEmailAsync(SendPasswordResetEmailRequest, CancellationToken)" /> http request info
        /// </summary>
        public class SendPasswordResetEmailApiResponse : ApiResponse, ISendPasswordResetEmailApiResponse, IApiResponse, IBadRequest<ProblemDetails>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<SendPasswordResetEmailApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public SendPasswordResetEmailApiResponse(ILogger<SendPasswordResetEmailApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned NoContent.
            /// </summary>
            public bool IsNoContent => (System.Net.HttpStatusCode.NoContent == StatusCode);

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned BadRequest.
            /// </summary>
            public bool IsBadRequest => (System.Net.HttpStatusCode.BadRequest == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="ProblemDetails"/>.
            /// </summary>
            public ProblemDetails BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<ProblemDetails>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="ProblemDetails"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryBadRequest([NotNullWhen(returnValue: true)] out ProblemDetails result)
            {
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }

        /// <summary>
        /// The <see cref="AuthApi.UnlinkAsync(CancellationToken)" /> http request info
        /// </summary>
        public class UnlinkApiResponse : ApiResponse, IUnlinkApiResponse, IApiResponse, IBadRequest<Error>
        {
            /// <summary>
            /// The logger for this ApiResponse class
            /// </summary>
            public ILogger<UnlinkApiResponse> Logger { get; }

            /// <summary>
            /// The class containing the raw JSON response
            /// </summary>
            /// <param name="logger">The logger.</param>
            /// <param name="httpRequestMessage"><see cref="HttpRequestMessage"/> associated with this instance.</param>
            /// <param name="httpResponseMessage"><see cref="HttpResponseMessage"/> associated with this instance.</param>
            /// <param name="rawContent">The raw response content.</param>
            /// <param name="path">The path used for the api call.</param>
            /// <param name="requestedAt">When the request was made.</param>
            /// <param name="jsonSerializerOptions"><see cref="JsonSerializerOptions"/> to be used during deserialization; if any.</param>
            public UnlinkApiResponse(ILogger<UnlinkApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Ok.
            /// </summary>
            public bool IsOk => (System.Net.HttpStatusCode.OK == StatusCode);

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned BadRequest.
            /// </summary>
            public bool IsBadRequest => (System.Net.HttpStatusCode.BadRequest == StatusCode);

            /// <summary>
            /// Deserializes <see cref="RawContent"/> into <see cref="Error"/>.
            /// </summary>
            public Error BadRequest()
            {
                if (!IsBadRequest)
                    return null;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions);
            }

            /// <summary>
            /// Tries to deserialize <see cref="RawContent"/> into <see cref="Error"/>.
            /// </summary>
            /// <remarks>Automatically calls <see cref="OnDeserializationErrorDefaultImplementation"/> when an exception occurs.</remarks>
            /// <param name="result">The deserialized result; <see langword="null"/>, when an exception occurs.</param>
            /// <returns>
            /// <see langword="true"/> when the operation succeeds, otherwise <see langword="false"/>.
            /// </returns>
            public bool TryBadRequest([NotNullWhen(returnValue: true)] out Error result)
            {
                result = null;

                try
                {
                    result = BadRequest();
                }
                catch (Exception exception)
                {
                    OnDeserializationErrorDefaultImplementation(exception, System.Net.HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="StatusCode"/> returned Unauthorized.
            /// </summary>
            public bool IsUnauthorized => (System.Net.HttpStatusCode.Unauthorized == StatusCode);

            /// <summary>
            /// Logs exceptions caused during deserialization of the <see cref="RawContent"/>.
            /// </summary>
            /// <param name="exception">Exception deserializing <see cref="RawContent"/></param>
            /// <param name="httpStatusCode">Status code used to deserialize the <see cref="RawContent"/>.</param>
            private void OnDeserializationErrorDefaultImplementation(Exception exception, System.Net.HttpStatusCode httpStatusCode)
            {
                Logger.LogError(exception, "An error occurred while deserializing the {code} response.", httpStatusCode);
            }
        }
    }
}
