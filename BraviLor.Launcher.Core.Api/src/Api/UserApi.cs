/*
 * Sends the user endpoints' HTTP requests against HttpClient.BaseAddress and wraps each reply in a
 * per-call response object that keeps the raw body, the status code and the send time. Every call
 * takes the same path. It validates arguments where there are any, builds the URL from the base
 * address, attaches a bearer token and headers, stamps the UTC send time, sends, reads the body as
 * a string, then runs the default logging and the matching Events hook. A 429 reply marks each
 * token used for that call as rate limited but is still returned like any other status. Failures
 * are logged, passed to the error hook and rethrown, while each OrDefault wrapper swallows them
 * and yields null. The serializer options set at construction serve both request bodies and every
 * response object.
 */
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Launcher.Core.Api.Api
{
    /// <inheritdoc cref="IUserApi"/>
    public sealed partial class UserApi : IUserApi
    {
        /// <summary>
        /// Options read once from the provider and handed to each response object, so request
        /// bodies are written and replies are read with the same settings.
        /// </summary>
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<UserApi> Logger { get; }

        /// <summary>
        /// The <see cref="HttpClient"/>.
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// Provides a way to set different functions for each API call, which would otherwise have to be configured within an partial class.
        /// </summary>
        public UserApiEvents Events { get; }

        /// <inheritdoc cref="TokenProvider{Token}">
        /// A token provider for obtaining and caching Api tokens.
        /// </inheritdoc>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="UserApi"/> class.
        /// </summary>
        public UserApi(ILogger<UserApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, UserApiEvents userApiEvents, TokenProvider<BearerToken> bearerTokenProvider)
        {
            // All members are assigned once here and only read afterwards; per-request state such
            // as the URL builder, token list and send time lives in locals of each call.
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            // Logger is built from the injected factory, the same factory that creates each
            // response object's own logger further down.
            Logger = LoggerFactory.CreateLogger<UserApi>();
            HttpClient = httpClient;
            Events = userApiEvents;
            BearerTokenProvider = bearerTokenProvider;
        }


        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="answerSurveyRequestDto"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateAnswerSurvey(AnswerSurveyRequestDto answerSurveyRequestDto)
        {
            // A null request body throws before any URL or token work. AnswerSurveyAsync's catch
            // still logs it, fires the error hook and rethrows it, and AnswerSurveyOrDefaultAsync
            // turns it into null.
            if (answerSurveyRequestDto == null)
                throw new ArgumentNullException(nameof(answerSurveyRequestDto));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="answerSurveyRequestDto"></param>
        private void AfterAnswerSurveyDefaultImplementation(IAnswerSurveyApiResponse apiResponseLocalVar, AnswerSurveyRequestDto answerSurveyRequestDto)
        {
            // Elapsed time is DownloadedAt minus RequestedAt in seconds, passed with the status
            // code and the route template. For example, a request sent at 12:00:00.000 and read at
            // 12:00:00.350 gives 0.35.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="answerSurveyRequestDto"></param>
        private void OnErrorAnswerSurveyDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, AnswerSurveyRequestDto answerSurveyRequestDto)
        {
            // Logs the exception at error level. The catch in AnswerSurveyAsync calls this before
            // the Events error hook and before rethrowing.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IAnswerSurveyApiResponse?> AnswerSurveyOrDefaultAsync(AnswerSurveyRequestDto answerSurveyRequestDto, CancellationToken cancellationToken = default)
        {
            // Every exception from AnswerSurveyAsync ends here as null, including cancellation and
            // the null-argument check, so a null result can't tell these cases apart. Replies such
            // as 400 or 401 are not exceptions and still come back as a response object.
            try
            {
                return await AnswerSurveyAsync(answerSurveyRequestDto, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress
            }

            return null;
        }

        /// <summary>
        /// Сохраняет ответы на анкету. Требует JWT.
        /// </summary>
        /// <exception cref="HttpRequestException">The request could not be sent.</exception>
        /// <param name="answerSurveyRequestDto"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{T}"/> of <see cref="IAnswerSurveyApiResponse"/></returns>
        public async Task<IAnswerSurveyApiResponse> AnswerSurveyAsync(AnswerSurveyRequestDto answerSurveyRequestDto, CancellationToken cancellationToken = default)
        {
            // Created outside the try so the catch can read its Path. If the failure comes before
            // Path is assigned, for example in validation, the catch sees the builder's default
            // path.
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                // Validation runs inside the try, so an ArgumentNullException takes the same
                // logging and error-hook route as a network failure.
                ValidateAnswerSurvey(answerSurveyRequestDto);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // Only scheme, host, port and path are copied from BaseAddress, so a query or
                    // fragment on the base address is not carried over. A null BaseAddress throws
                    // here and goes through the catch.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/user/alpha/survey" : HttpClient.BaseAddress.AbsolutePath + "/api/user/alpha/survey";
                    // The cast to object lets the Stream pattern test compile for a DTO type. A
                    // Stream is sent as-is, and anything else is serialized to a JSON string with
                    // the shared options.
                    httpRequestMessageLocalVar.Content = (object)answerSurveyRequestDto is System.IO.Stream stream ? new StreamContent(stream) : new StringContent(JsonSerializer.Serialize(answerSurveyRequestDto, _jsonSerializerOptions));
                    // Collects every token attached to this request, so a 429 reply can put each
                    // of them into rate limiting.
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // A token is fetched for each call with an empty key and written onto the
                    // request through UseInHeader before sending. An exception from either step
                    // goes through the catch below.
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    var contentTypeHeader = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    // Replaces the text/plain content type that StringContent sets by default. The
                    // two checks skip this when the selector picks nothing or the request has no
                    // body.
                    if (contentTypeHeader != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeader);
                    }
                    // The Accept header asks for JSON, the format that the response classes
                    // deserialize from RawContent.
                    var acceptHeader = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptHeader != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptHeader));
                    }
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    // Stamped in UTC just before sending, so the logged duration covers the send
                    // and the body read.
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // The response message is disposed when this block ends, after the body has
                    // already been read into a string. The returned object's parsing methods work
                    // on that string, not on the live stream.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The path given to the response is the route template, not the built URL,
                        // so a base path never shows up in it.
                        var apiResponseLocalVar = new AnswerSurveyApiResponse(LoggerFactory.CreateLogger<AnswerSurveyApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/api/user/alpha/survey", requestedAtLocalVar, _jsonSerializerOptions);

                        // Default logging runs before the Events hook, so the entry is written
                        // even if a hook throws. A throwing hook sends the call into the catch
                        // below.
                        AfterAnswerSurveyDefaultImplementation(apiResponseLocalVar, answerSurveyRequestDto);
                        Events.ExecuteOnAnswerSurvey(apiResponseLocalVar);

                        // rate limit
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            // On a 429 each token used for this call begins rate limiting. The
                            // response itself is still returned, not turned into an exception.
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        // Any status, success or not, returns normally here; callers inspect the
                        // flags such as IsNoContent, IsBadRequest or IsUnauthorized.
                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Errors from validation, URL building, token fetching, sending or reading all
                // land here. The template and the built path are passed to the logger, then the
                // Events error hook runs.
                OnErrorAnswerSurveyDefaultImplementation(e, "/api/user/alpha/survey", uriBuilderLocalVar.Path, answerSurveyRequestDto);
                Events.ExecuteOnErrorAnswerSurvey(e);
                // A bare throw keeps the original exception and stack trace, so callers see the
                // first failure and not a wrapper.
                throw;
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterGetCurrentUserDefaultImplementation(IGetCurrentUserApiResponse apiResponseLocalVar)
        {
            // Same timing log as the other calls. For example, a 1.2 second round trip that ends
            // in 401 is logged as 1.2 with that status.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        private void OnErrorGetCurrentUserDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            // Called from the catch in GetCurrentUserAsync before the error hook and the rethrow.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IGetCurrentUserApiResponse?> GetCurrentUserOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Swallows any exception and yields null. A 401 reply is not an exception, so it still
            // yields a response whose IsUnauthorized is true.
            try
            {
                return await GetCurrentUserAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress
            }

            return null;
        }

        /// <summary>
        /// Возвращает данные текущего пользователя. Требует JWT.
        /// </summary>
        /// <exception cref="HttpRequestException">The request could not be sent.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{T}"/> of <see cref="IGetCurrentUserApiResponse"/></returns>
        public async Task<IGetCurrentUserApiResponse> GetCurrentUserAsync(CancellationToken cancellationToken = default)
        {
            // This call has no arguments to validate, so the try goes straight to building the
            // request.
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    // BaseAddress is read on every call, so a client whose base address is changed
                    // later sends later requests to the new address.
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // With base path "/" the URL path is "/api/user/current". With "/api" it
                    // becomes "/api/api/user/current", because the route is appended without
                    // trimming.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/user/current" : HttpClient.BaseAddress.AbsolutePath + "/api/user/current";
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    // The bearer token is requested before sending and recorded in the list, which
                    // the 429 branch below walks.
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    var acceptHeader = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptHeader != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptHeader));
                    }
                    // This is a GET with no body, so only the Accept header is set and no content
                    // type is.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    var requestedAtLocalVar = DateTime.UtcNow;

                    // Disposing the response after the string read is safe for callers, because
                    // Ok() and BadRequest() parse RawContent and not the message stream.
                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        var apiResponseLocalVar = new GetCurrentUserApiResponse(LoggerFactory.CreateLogger<GetCurrentUserApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/api/user/current", requestedAtLocalVar, _jsonSerializerOptions);

                        // The hook receives the same response object that is returned, so any
                        // handler sees the status before the caller does.
                        AfterGetCurrentUserDefaultImplementation(apiResponseLocalVar);
                        Events.ExecuteOnGetCurrentUser(apiResponseLocalVar);

                        // rate limit
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            // The token list holds one bearer token here, so a 429 starts rate
                            // limiting on exactly that token.
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The error hook fires after the default logging, then the exception is rethrown
                // unchanged.
                OnErrorGetCurrentUserDefaultImplementation(e, "/api/user/current", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetCurrentUser(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="userGuid"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateGetPublicUserInfo(string userGuid)
        {
            // Only null is rejected. An empty string passes and produces the path "/api/user/".
            if (userGuid == null)
                throw new ArgumentNullException(nameof(userGuid));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="userGuid"></param>
        private void AfterGetPublicUserInfoDefaultImplementation(IGetPublicUserInfoApiResponse apiResponseLocalVar, string userGuid)
        {
            // The userGuid argument is accepted here, but the logged path is the template, so the
            // value itself is not written to this log line.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="userGuid"></param>
        private void OnErrorGetPublicUserInfoDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, string userGuid)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IGetPublicUserInfoApiResponse?> GetPublicUserInfoOrDefaultAsync(string userGuid, CancellationToken cancellationToken = default)
        {
            // Returns null on any exception, including a null userGuid rejected by validation, and
            // returns the response for every status the server sends.
            try
            {
                return await GetPublicUserInfoAsync(userGuid, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress
            }

            return null;
        }

        /// <summary>
        /// Возвращает публичную информацию о пользователе. Требует JWT.
        /// </summary>
        /// <exception cref="HttpRequestException">The request could not be sent.</exception>
        /// <param name="userGuid"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{T}"/> of <see cref="IGetPublicUserInfoApiResponse"/></returns>
        public async Task<IGetPublicUserInfoApiResponse> GetPublicUserInfoAsync(string userGuid, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateGetPublicUserInfo(userGuid);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The template keeps a literal "{userGuid}" segment. The Path setter stores it
                    // with the braces escaped, which is why the next line looks for
                    // "%7BuserGuid%7D".
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/user/{userGuid}" : HttpClient.BaseAddress.AbsolutePath + "/api/user/{userGuid}";
                    // The value is escaped with Uri.EscapeDataString before substitution. For
                    // example, "ab-12" gives "/api/user/ab-12" under a root base address.
                    uriBuilderLocalVar.Path = uriBuilderLocalVar.Path.Replace("%7BuserGuid%7D", Uri.EscapeDataString(userGuid.ToString()));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    // The URI is taken after the substitution, so the request goes to the concrete
                    // user path, not the template.
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    var acceptHeader = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptHeader != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptHeader));
                    }
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response keeps "/api/user/{userGuid}" as its path, so logs show the
                        // route and not the requested user.
                        var apiResponseLocalVar = new GetPublicUserInfoApiResponse(LoggerFactory.CreateLogger<GetPublicUserInfoApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/api/user/{userGuid}", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetPublicUserInfoDefaultImplementation(apiResponseLocalVar, userGuid);
                        Events.ExecuteOnGetPublicUserInfo(apiResponseLocalVar);

                        // rate limit
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            // Same rate-limit handling as the other calls: each token attached to
                            // this request begins rate limiting on a 429.
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Receives both the template and the built path. If validation failed, the
                // builder's path has not been set yet and still holds its default.
                OnErrorGetPublicUserInfoDefaultImplementation(e, "/api/user/{userGuid}", uriBuilderLocalVar.Path, userGuid);
                Events.ExecuteOnErrorGetPublicUserInfo(e);
                throw;
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterGetSignupStatusDefaultImplementation(IGetSignupStatusApiResponse apiResponseLocalVar)
        {
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        private void OnErrorGetSignupStatusDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            // Called only from the catch in GetSignupStatusAsync; nothing is logged here for
            // non-error statuses.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IGetSignupStatusApiResponse?> GetSignupStatusOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Any exception becomes null. A reply with status 401 still returns an object whose
            // IsUnauthorized is true.
            try
            {
                return await GetSignupStatusAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress
            }

            return null;
        }

        /// <summary>
        /// Возвращает статус заявки текущего пользователя в alpha-регистрации. Требует JWT.
        /// </summary>
        /// <exception cref="HttpRequestException">The request could not be sent.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{T}"/> of <see cref="IGetSignupStatusApiResponse"/></returns>
        public async Task<IGetSignupStatusApiResponse> GetSignupStatusAsync(CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // Under a root base address the request goes to "/api/user/alpha/status";
                    // otherwise the base path is prefixed.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/user/alpha/status" : HttpClient.BaseAddress.AbsolutePath + "/api/user/alpha/status";
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    var acceptHeader = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptHeader != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptHeader));
                    }
                    // A GET with no body; the response is parsed by Ok() into a
                    // SignupStatusResponse only when the status is 200.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The status response class has no BadRequest parser, so a 400 here can
                        // only be read through StatusCode and RawContent.
                        var apiResponseLocalVar = new GetSignupStatusApiResponse(LoggerFactory.CreateLogger<GetSignupStatusApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/api/user/alpha/status", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetSignupStatusDefaultImplementation(apiResponseLocalVar);
                        Events.ExecuteOnGetSignupStatus(apiResponseLocalVar);

                        // rate limit
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            // A 429 reply marks the bearer token used for this call as rate
                            // limited and then falls through to the normal return.
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Logs the exception, runs the Events error hook, then the throw below passes the
                // original exception up.
                OnErrorGetSignupStatusDefaultImplementation(e, "/api/user/alpha/status", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetSignupStatus(e);
                throw;
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        private void AfterGetSurveyStatusDefaultImplementation(IGetSurveyStatusApiResponse apiResponseLocalVar)
        {
            // Same timing and status log as the other calls, using the shared
            // "/api/user/alpha/survey" template.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        private void OnErrorGetSurveyStatusDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IGetSurveyStatusApiResponse?> GetSurveyStatusOrDefaultAsync(CancellationToken cancellationToken = default)
        {
            // Swallows every exception from GetSurveyStatusAsync and yields null instead.
            try
            {
                return await GetSurveyStatusAsync(cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress
            }

            return null;
        }

        /// <summary>
        /// Возвращает статус анкеты текущего пользователя. Требует JWT.
        /// </summary>
        /// <exception cref="HttpRequestException">The request could not be sent.</exception>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{T}"/> of <see cref="IGetSurveyStatusApiResponse"/></returns>
        public async Task<IGetSurveyStatusApiResponse> GetSurveyStatusAsync(CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // This is the same route as AnswerSurveyAsync; the two are told apart only by
                    // the GET set below versus AnswerSurvey's POST.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/user/alpha/survey" : HttpClient.BaseAddress.AbsolutePath + "/api/user/alpha/survey";
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    var acceptHeader = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptHeader != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptHeader));
                    }
                    // GET reads the survey status; the POST in AnswerSurveyAsync writes answers to
                    // the same path.
                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // Ok() on this response parses a SurveyStatusResponseDto only when the
                        // status is 200, and returns null for every other status.
                        var apiResponseLocalVar = new GetSurveyStatusApiResponse(LoggerFactory.CreateLogger<GetSurveyStatusApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/api/user/alpha/survey", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterGetSurveyStatusDefaultImplementation(apiResponseLocalVar);
                        Events.ExecuteOnGetSurveyStatus(apiResponseLocalVar);

                        // rate limit
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            // The token list holds the one bearer token attached above, which
                            // begins rate limiting on a 429.
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // Errors during building, token fetching, sending or reading are logged and handed
                // to the error hook before the rethrow.
                OnErrorGetSurveyStatusDefaultImplementation(e, "/api/user/alpha/survey", uriBuilderLocalVar.Path);
                Events.ExecuteOnErrorGetSurveyStatus(e);
                throw;
            }
        }

        /// <summary>
        /// Validates the request parameters
        /// </summary>
        /// <param name="alphaSignupRequestDto"></param>
        /// <exception cref="ArgumentNullException"></exception>
        private void ValidateSignUpForAlpha(AlphaSignupRequestDto alphaSignupRequestDto)
        {
            // A null signup body throws before any request is built; the catch in
            // SignUpForAlphaAsync logs and rethrows it.
            if (alphaSignupRequestDto == null)
                throw new ArgumentNullException(nameof(alphaSignupRequestDto));
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="alphaSignupRequestDto"></param>
        private void AfterSignUpForAlphaDefaultImplementation(ISignUpForAlphaApiResponse apiResponseLocalVar, AlphaSignupRequestDto alphaSignupRequestDto)
        {
            // Same timing log; the signup DTO is passed in but not written to the log.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="alphaSignupRequestDto"></param>
        private void OnErrorSignUpForAlphaDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, AlphaSignupRequestDto alphaSignupRequestDto)
        {
            // Logs only the exception; called from the catch before the Events error hook.
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<ISignUpForAlphaApiResponse?> SignUpForAlphaOrDefaultAsync(AlphaSignupRequestDto alphaSignupRequestDto, CancellationToken cancellationToken = default)
        {
            try
            {
                // Every exception becomes null here, so callers that need the reason must call
                // SignUpForAlphaAsync directly.
                return await SignUpForAlphaAsync(alphaSignupRequestDto, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress
            }

            return null;
        }

        /// <summary>
        /// Подаёт заявку на участие в alpha-регистрации. Требует JWT.
        /// </summary>
        /// <exception cref="HttpRequestException">The request could not be sent.</exception>
        /// <param name="alphaSignupRequestDto"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{T}"/> of <see cref="ISignUpForAlphaApiResponse"/></returns>
        public async Task<ISignUpForAlphaApiResponse> SignUpForAlphaAsync(AlphaSignupRequestDto alphaSignupRequestDto, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                ValidateSignUpForAlpha(alphaSignupRequestDto);

                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/user/alpha/signup" : HttpClient.BaseAddress.AbsolutePath + "/api/user/alpha/signup";
                    // As in AnswerSurveyAsync, a Stream argument is sent raw and any other value
                    // is serialized to JSON with the shared options.
                    httpRequestMessageLocalVar.Content = (object)alphaSignupRequestDto is System.IO.Stream stream ? new StreamContent(stream) : new StringContent(JsonSerializer.Serialize(alphaSignupRequestDto, _jsonSerializerOptions));
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // Sets application/json in place of StringContent's text/plain default, but
                    // only when a type is selected and a body exists.
                    var contentTypeHeader = ClientUtils.SelectHeaderContentType(new string[] { "application/json" });
                    if (contentTypeHeader != null && httpRequestMessageLocalVar.Content != null)
                    {
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeHeader);
                    }
                    var acceptHeader = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptHeader != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptHeader));
                    }
                    // POST to "/api/user/alpha/signup"; the response class only parses a body for
                    // 400 replies, while 200 is exposed just through IsOk.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response receives the shared serializer options so BadRequest()
                        // reads the error body with the same settings used to write the request.
                        var apiResponseLocalVar = new SignUpForAlphaApiResponse(LoggerFactory.CreateLogger<SignUpForAlphaApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/api/user/alpha/signup", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterSignUpForAlphaDefaultImplementation(apiResponseLocalVar, alphaSignupRequestDto);
                        Events.ExecuteOnSignUpForAlpha(apiResponseLocalVar);

                        // rate limit
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                // On a 429 the bearer token used here begins rate limiting; the
                                // response is still returned.
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The signup DTO and both paths go to the default error handler, then the Events
                // error hook runs and the exception is rethrown.
                OnErrorSignUpForAlphaDefaultImplementation(e, "/api/user/alpha/signup", uriBuilderLocalVar.Path, alphaSignupRequestDto);
                Events.ExecuteOnErrorSignUpForAlpha(e);
                throw;
            }
        }

        /// <summary>
        /// Processes the server response
        /// </summary>
        /// <param name="apiResponseLocalVar"></param>
        /// <param name="username"></param>
        /// <param name="bio"></param>
        /// <param name="avatar"></param>
        private void AfterUpdateUserProfileDefaultImplementation(IUpdateUserProfileApiResponse apiResponseLocalVar, Option<string?> username, Option<string?> bio, Option<System.IO.Stream?> avatar)
        {
            // The three Option arguments are accepted alongside the response, but only the timing,
            // status and route template are logged.
            Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
        }

        /// <summary>
        /// Processes the server error response
        /// </summary>
        /// <param name="exceptionLocalVar"></param>
        /// <param name="pathFormatLocalVar"></param>
        /// <param name="pathLocalVar"></param>
        /// <param name="username"></param>
        /// <param name="bio"></param>
        /// <param name="avatar"></param>
        private void OnErrorUpdateUserProfileDefaultImplementation(Exception exceptionLocalVar, string pathFormatLocalVar, string pathLocalVar, Option<string?> username, Option<string?> bio, Option<System.IO.Stream?> avatar)
        {
            Logger.LogError(exceptionLocalVar, "An error occurred while sending the request to the server.");
        }

        /// <inheritdoc />
        public async Task<IUpdateUserProfileApiResponse?> UpdateUserProfileOrDefaultAsync(Option<string?> username = default, Option<string?> bio = default, Option<System.IO.Stream?> avatar = default, CancellationToken cancellationToken = default)
        {
            // Any exception from UpdateUserProfileAsync, including one from a null avatar stream,
            // is turned into null.
            try
            {
                return await UpdateUserProfileAsync(username, bio, avatar, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                // suppress
            }

            return null;
        }

        /// <summary>
        /// Обновляет username, bio и/или аватар пользователя. Требует JWT. Используется multipart/form-data.
        /// </summary>
        /// <exception cref="HttpRequestException">The request could not be sent.</exception>
        /// <param name="username"></param>
        /// <param name="bio"></param>
        /// <param name="avatar"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns><see cref="Task{T}"/> of <see cref="IUpdateUserProfileApiResponse"/></returns>
        public async Task<IUpdateUserProfileApiResponse> UpdateUserProfileAsync(Option<string?> username = default, Option<string?> bio = default, Option<System.IO.Stream?> avatar = default, CancellationToken cancellationToken = default)
        {
            var uriBuilderLocalVar = new UriBuilder();
            try
            {
                using (var httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    // The route is "/api/user/update" under a root base address, and is appended
                    // to any other base path.
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/user/update" : HttpClient.BaseAddress.AbsolutePath + "/api/user/update";
                    // The multipart body is attached to the request before any part is added, so
                    // the request's disposal at the end of the using also disposes every part.
                    MultipartFormDataContent multipartContentLocalVar = new MultipartFormDataContent();
                    httpRequestMessageLocalVar.Content = multipartContentLocalVar;
                    // A part is added only when its Option is set, so an unset field is left out
                    // entirely. With nothing set, an empty multipart form is still sent.
                    if (username.IsSet)
                    {
                        // The text value is turned into a string by ClientUtils.ParameterToString
                        // and sent under the form name "username"; bio follows the same pattern.
                        multipartContentLocalVar.Add(new StringContent(ClientUtils.ParameterToString(username.Value, "o")), "username");
                    }
                    if (bio.IsSet)
                    {
                        multipartContentLocalVar.Add(new StringContent(ClientUtils.ParameterToString(bio.Value, "o")), "bio");
                    }
                    if (avatar.IsSet)
                    {
                        // Both the part name and the file name are "avatar". A set avatar with a
                        // null stream makes StreamContent throw ArgumentNullException, which the
                        // catch logs and rethrows. Disposing the request also disposes this
                        // StreamContent and, with it, the caller's stream.
                        multipartContentLocalVar.Add(new StreamContent(avatar.Value), "avatar", "avatar");
                    }
                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();

                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;
                    var bearerToken = await BearerTokenProvider.GetAsync("", cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(bearerToken);
                    bearerToken.UseInHeader(httpRequestMessageLocalVar, "");
                    // The selector is asked about multipart/form-data rather than JSON, since the
                    // body was built as a multipart form.
                    var contentTypeHeader = ClientUtils.SelectHeaderContentType(new string[] { "multipart/form-data" });
                    if (contentTypeHeader != null && httpRequestMessageLocalVar.Content != null)
                    {
                        // Only MediaType is changed on the header that MultipartFormDataContent
                        // already created, so its boundary parameter stays. Replacing the whole
                        // header would drop the boundary the server needs to split the parts.
                        httpRequestMessageLocalVar.Content.Headers.ContentType!.MediaType = contentTypeHeader;
                    }
                    var acceptHeader = ClientUtils.SelectHeaderAccept(new string[] { "application/json" });
                    if (acceptHeader != null)
                    {
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptHeader));
                    }
                    // POST with the multipart body; a 200 reply is parsed by Ok() into a
                    // UserInfoResponse, and a 400 reply by BadRequest() into an Error.
                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    var requestedAtLocalVar = DateTime.UtcNow;

                    using (var httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        var contentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        // The response keeps the raw reply as a string, so the caller's streams
                        // and the disposed messages are not needed to parse it later.
                        var apiResponseLocalVar = new UpdateUserProfileApiResponse(LoggerFactory.CreateLogger<UpdateUserProfileApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, contentLocalVar, "/api/user/update", requestedAtLocalVar, _jsonSerializerOptions);

                        AfterUpdateUserProfileDefaultImplementation(apiResponseLocalVar, username, bio, avatar);
                        Events.ExecuteOnUpdateUserProfile(apiResponseLocalVar);

                        // rate limit
                        if (apiResponseLocalVar.StatusCode == System.Net.HttpStatusCode.TooManyRequests)
                        {
                            foreach (var tokenBase in tokenBaseLocalVars)
                            {
                                // On a 429 the bearer token attached to this upload begins rate
                                // limiting, and the response is returned normally.
                                tokenBase.BeginRateLimit();
                            }
                        }

                        return apiResponseLocalVar;
                    }
                }
            }
            catch(Exception e)
            {
                // The three Option arguments go to the default error handler with both paths, then
                // the Events error hook runs and the original exception is rethrown.
                OnErrorUpdateUserProfileDefaultImplementation(e, "/api/user/update", uriBuilderLocalVar.Path, username, bio, avatar);
                Events.ExecuteOnErrorUpdateUserProfile(e);
                throw;
            }
        }
    }
}
