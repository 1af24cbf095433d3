using System.Collections.Specialized;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Web;
using Microsoft.Extensions.Logging;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Launcher.Core.Api.Api
{
    /// <summary>
    /// Represents a collection of functions to interact with the admin API endpoints
    /// </summary>
    public sealed class AdminApi : IAdminApi
    {
        private JsonSerializerOptions _jsonSerializerOptions;

        /// <summary>
        /// The logger factory
        /// </summary>
        public ILoggerFactory LoggerFactory { get; }

        /// <summary>
        /// The logger
        /// </summary>
        public ILogger<AdminApi> Logger { get; }

        /// <summary>
        /// An instance of the HttpClient
        /// </summary>
        public HttpClient HttpClient { get; }

        /// <summary>
        /// The events raised by this API client.
        /// </summary>
        public AdminApiEvents Events { get; }

        /// <summary>
        /// Gets the token provider used to retrieve bearer tokens for requests.
        /// </summary>
        public TokenProvider<BearerToken> BearerTokenProvider { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdminApi"/> class using Dependency Injection.
        /// </summary>
        /// <param name="logger">The logger.</param>
        /// <param name="loggerFactory">An instance of <see cref="ILoggerFactory"/></param>
        /// <param name="httpClient">An instance of <see cref="HttpClient"/></param>
        /// <param name="jsonSerializerOptionsProvider">A shared <see cref="JsonSerializerOptions"/> for client serialization and deserialization.</param>
        /// <param name="adminApiEvents">Events for <see cref="AdminApi"/>.</param>
        /// <param name="bearerTokenProvider">Token provider for Bearer scheme.</param>
        public AdminApi(ILogger<AdminApi> logger, ILoggerFactory loggerFactory, HttpClient httpClient, JsonSerializerOptionsProvider jsonSerializerOptionsProvider, AdminApiEvents adminApiEvents, TokenProvider<BearerToken> bearerTokenProvider)
        {
            _jsonSerializerOptions = jsonSerializerOptionsProvider.Options;
            LoggerFactory = loggerFactory;
            Logger = LoggerFactory.CreateLogger<AdminApi>();
            HttpClient = httpClient;
            Events = adminApiEvents;
            BearerTokenProvider = bearerTokenProvider;
        }

        private void ValidateAdminBulkUpdateUser(BulkUpdateUserRequest bulkUpdateUserRequest)
        {
            if (bulkUpdateUserRequest == null)
                throw new ArgumentNullException(nameof(bulkUpdateUserRequest));
        }

        /// <summary>
        /// Bulk update users (e.g. set alpha_access)
        /// </summary>
        /// <param name="bulkUpdateUserRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IAdminBulkUpdateUserApiResponse, or null when the request fails</returns>
        public async Task<IAdminBulkUpdateUserApiResponse?> AdminBulkUpdateUserOrDefaultAsync(BulkUpdateUserRequest bulkUpdateUserRequest, CancellationToken cancellationToken = default)
        {
            try
            {
                return await AdminBulkUpdateUserAsync(bulkUpdateUserRequest, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Bulk update users (e.g. set alpha_access)
        /// </summary>
        /// <param name="bulkUpdateUserRequest"></param>
        /// <param name="cancellationToken">Cancellation Token to cancel the request.</param>
        /// <returns>Task of IAdminBulkUpdateUserApiResponse</returns>
        public async Task<IAdminBulkUpdateUserApiResponse> AdminBulkUpdateUserAsync(BulkUpdateUserRequest bulkUpdateUserRequest, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                ValidateAdminBulkUpdateUser(bulkUpdateUserRequest);

                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/admin/users/bulk-update" : HttpClient.BaseAddress.AbsolutePath + "/api/admin/users/bulk-update";

                    httpRequestMessageLocalVar.Content = new StringContent(JsonSerializer.Serialize(bulkUpdateUserRequest, _jsonSerializerOptions));

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    string? contentTypeLocalVar = ClientUtils.SelectHeaderContentType("application/json");
                    if (contentTypeLocalVar != null && httpRequestMessageLocalVar.Content != null)
                        httpRequestMessageLocalVar.Content.Headers.ContentType = new MediaTypeHeaderValue(contentTypeLocalVar);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Post;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        AdminBulkUpdateUserApiResponse apiResponseLocalVar = new AdminBulkUpdateUserApiResponse(LoggerFactory.CreateLogger<AdminBulkUpdateUserApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/admin/users/bulk-update", requestedAtLocalVar, _jsonSerializerOptions);
                        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
                        Events.ExecuteOnAdminBulkUpdateUser(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "An error occurred while sending the request to the server.");
                Events.ExecuteOnErrorAdminBulkUpdateUser(e);
                throw;
            }
        }

        /// <summary>
        /// Get paginated list of users with optional filters and sorting
        /// </summary>
        /// <returns>Task of IAdminGetUsersApiResponse, or null when the request fails</returns>
        public async Task<IAdminGetUsersApiResponse?> AdminGetUsersOrDefaultAsync(UserStatus status, AlphaAccessFilter alphaAccess, int page, int limit, UserSortBy sortBy, SortOrder sortOrder, Option<string?> query = default, CancellationToken cancellationToken = default)
        {
            try
            {
                return await AdminGetUsersAsync(status, alphaAccess, page, limit, sortBy, sortOrder, query, cancellationToken).ConfigureAwait(false);
            }
            catch (Exception)
            {
                return default;
            }
        }

        /// <summary>
        /// Get paginated list of users with optional filters and sorting
        /// </summary>
        /// <returns>Task of IAdminGetUsersApiResponse</returns>
        public async Task<IAdminGetUsersApiResponse> AdminGetUsersAsync(UserStatus status, AlphaAccessFilter alphaAccess, int page, int limit, UserSortBy sortBy, SortOrder sortOrder, Option<string?> query = default, CancellationToken cancellationToken = default)
        {
            UriBuilder uriBuilderLocalVar = new UriBuilder();

            try
            {
                using (HttpRequestMessage httpRequestMessageLocalVar = new HttpRequestMessage())
                {
                    uriBuilderLocalVar.Host = HttpClient.BaseAddress!.Host;
                    uriBuilderLocalVar.Port = HttpClient.BaseAddress.Port;
                    uriBuilderLocalVar.Scheme = HttpClient.BaseAddress.Scheme;
                    uriBuilderLocalVar.Path = HttpClient.BaseAddress.AbsolutePath == "/" ? "/api/admin/users" : HttpClient.BaseAddress.AbsolutePath + "/api/admin/users";

                    NameValueCollection parseQueryStringLocalVar = HttpUtility.ParseQueryString(string.Empty);
                    parseQueryStringLocalVar["Status"] = ClientUtils.ParameterToString(status, "o");
                    parseQueryStringLocalVar["AlphaAccess"] = ClientUtils.ParameterToString(alphaAccess, "o");
                    parseQueryStringLocalVar["Page"] = ClientUtils.ParameterToString(page, "o");
                    parseQueryStringLocalVar["Limit"] = ClientUtils.ParameterToString(limit, "o");
                    parseQueryStringLocalVar["SortBy"] = ClientUtils.ParameterToString(sortBy, "o");
                    parseQueryStringLocalVar["SortOrder"] = ClientUtils.ParameterToString(sortOrder, "o");
                    if (query.IsSet && query.Value != null)
                        parseQueryStringLocalVar["Query"] = ClientUtils.ParameterToString(query.Value, "o");
                    uriBuilderLocalVar.Query = parseQueryStringLocalVar.ToString();

                    List<TokenBase> tokenBaseLocalVars = new List<TokenBase>();
                    httpRequestMessageLocalVar.RequestUri = uriBuilderLocalVar.Uri;

                    BearerToken tokenLocalVar = await BearerTokenProvider.GetAsync(string.Empty, cancellationToken).ConfigureAwait(false);
                    tokenBaseLocalVars.Add(tokenLocalVar);
                    tokenLocalVar.UseInHeader(httpRequestMessageLocalVar, string.Empty);

                    string? acceptLocalVar = ClientUtils.SelectHeaderAccept("application/json", "application/problem+json");
                    if (acceptLocalVar != null)
                        httpRequestMessageLocalVar.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(acceptLocalVar));

                    httpRequestMessageLocalVar.Method = HttpMethod.Get;
                    DateTime requestedAtLocalVar = DateTime.UtcNow;

                    using (HttpResponseMessage httpResponseMessageLocalVar = await HttpClient.SendAsync(httpRequestMessageLocalVar, cancellationToken).ConfigureAwait(false))
                    {
                        string responseContentLocalVar = await httpResponseMessageLocalVar.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                        AdminGetUsersApiResponse apiResponseLocalVar = new AdminGetUsersApiResponse(LoggerFactory.CreateLogger<AdminGetUsersApiResponse>(), httpRequestMessageLocalVar, httpResponseMessageLocalVar, responseContentLocalVar, "/api/admin/users", requestedAtLocalVar, _jsonSerializerOptions);
                        Logger.LogInformation("{0,-9} | {1} | {3}", (apiResponseLocalVar.DownloadedAt - apiResponseLocalVar.RequestedAt).TotalSeconds, apiResponseLocalVar.StatusCode, apiResponseLocalVar.Path);
                        Events.ExecuteOnAdminGetUsers(apiResponseLocalVar);

                        if (apiResponseLocalVar.StatusCode == HttpStatusCode.TooManyRequests)
                            foreach (TokenBase tokenBaseLocalVar in tokenBaseLocalVars)
                                tokenBaseLocalVar.BeginRateLimit();

                        return apiResponseLocalVar;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogError(e, "An error occurred while sending the request to the server.");
                Events.ExecuteOnErrorAdminGetUsers(e);
                throw;
            }
        }

        /// <summary>
        /// The <see cref="ApiResponse"/> class for AdminBulkUpdateUser:
        /// - Code: NoContent
        /// - Code: BadRequest, Type: <see cref="Error" />
        /// </summary>
        public class AdminBulkUpdateUserApiResponse : ApiResponse, IAdminBulkUpdateUserApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AdminBulkUpdateUserApiResponse> Logger { get; }

            /// <summary>
            /// The constructor for <see cref="AdminBulkUpdateUserApiResponse"/>
            /// </summary>
            public AdminBulkUpdateUserApiResponse(ILogger<AdminBulkUpdateUserApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.NoContent"/> is returned from the server
            /// </summary>
            public bool IsNoContent => HttpStatusCode.NoContent == StatusCode;

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.BadRequest"/> is returned from the server
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the response deserialized to type <see cref="Error"/> when the status is <see cref="HttpStatusCode.BadRequest"/>
            /// </summary>
            public Error BadRequest()
            {
                if (!IsBadRequest)
                    return null!;

                return JsonSerializer.Deserialize<Error>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns true if the response can be deserialized to type <see cref="Error"/>
            /// </summary>
            public bool TryBadRequest([NotNullWhen(true)] out Error result)
            {
                result = null!;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    Logger.LogError(e, "An error occurred while deserializing the {code} response.", HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> is returned from the server
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Forbidden"/> is returned from the server
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
        }

        /// <summary>
        /// The <see cref="ApiResponse"/> class for AdminGetUsers:
        /// - Code: OK, Type: <see cref="PaginatedResponseOfAdminUserView" />
        /// - Code: BadRequest, Type: <see cref="ProblemDetails" />
        /// </summary>
        public class AdminGetUsersApiResponse : ApiResponse, IAdminGetUsersApiResponse
        {
            /// <summary>
            /// The logger
            /// </summary>
            public ILogger<AdminGetUsersApiResponse> Logger { get; }

            /// <summary>
            /// The constructor for <see cref="AdminGetUsersApiResponse"/>
            /// </summary>
            public AdminGetUsersApiResponse(ILogger<AdminGetUsersApiResponse> logger, HttpRequestMessage httpRequestMessage, HttpResponseMessage httpResponseMessage, string rawContent, string path, DateTime requestedAt, JsonSerializerOptions jsonSerializerOptions) : base(httpRequestMessage, httpResponseMessage, rawContent, path, requestedAt, jsonSerializerOptions)
            {
                Logger = logger;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.OK"/> is returned from the server
            /// </summary>
            public bool IsOk => HttpStatusCode.OK == StatusCode;

            /// <summary>
            /// Returns the response deserialized to type <see cref="PaginatedResponseOfAdminUserView"/> when the status is <see cref="HttpStatusCode.OK"/>
            /// </summary>
            public PaginatedResponseOfAdminUserView Ok()
            {
                if (!IsOk)
                    return null!;

                return JsonSerializer.Deserialize<PaginatedResponseOfAdminUserView>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns true if the response can be deserialized to type <see cref="PaginatedResponseOfAdminUserView"/>
            /// </summary>
            public bool TryOk([NotNullWhen(true)] out PaginatedResponseOfAdminUserView result)
            {
                result = null!;
                try
                {
                    result = Ok();
                }
                catch (Exception e)
                {
                    Logger.LogError(e, "An error occurred while deserializing the {code} response.", HttpStatusCode.OK);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.BadRequest"/> is returned from the server
            /// </summary>
            public bool IsBadRequest => HttpStatusCode.BadRequest == StatusCode;

            /// <summary>
            /// Returns the response deserialized to type <see cref="ProblemDetails"/> when the status is <see cref="HttpStatusCode.BadRequest"/>
            /// </summary>
            public ProblemDetails BadRequest()
            {
                if (!IsBadRequest)
                    return null!;

                return JsonSerializer.Deserialize<ProblemDetails>(RawContent, _jsonSerializerOptions)!;
            }

            /// <summary>
            /// Returns true if the response can be deserialized to type <see cref="ProblemDetails"/>
            /// </summary>
            public bool TryBadRequest([NotNullWhen(true)] out ProblemDetails result)
            {
                result = null!;
                try
                {
                    result = BadRequest();
                }
                catch (Exception e)
                {
                    Logger.LogError(e, "An error occurred while deserializing the {code} response.", HttpStatusCode.BadRequest);
                }

                return result != null;
            }

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Unauthorized"/> is returned from the server
            /// </summary>
            public bool IsUnauthorized => HttpStatusCode.Unauthorized == StatusCode;

            /// <summary>
            /// Returns true if <see cref="HttpStatusCode.Forbidden"/> is returned from the server
            /// </summary>
            public bool IsForbidden => HttpStatusCode.Forbidden == StatusCode;
        }
    }
}
