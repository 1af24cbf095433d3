/*
 * Sets up dependency injection for the API client. The constructor builds one shared
 * JsonSerializerOptions with enum, date and model converters, then registers it, the API factory
 * and the per-API event singletons in the supplied service collection. The fluent methods add the
 * typed HTTP clients, adjust the JSON options, register token containers and choose a token
 * provider, and each returns this same instance so calls can be chained. HTTP clients and tokens
 * are registered only when their method is called. JSON changes made through ConfigureJsonOptions
 * reach every consumer, because the options object is shared by reference, but only if made before
 * the options are first used.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text.Json;
using System.Text.Json.Serialization;
using Microsoft.Extensions.DependencyInjection;
using BraviLor.Launcher.Core.Api.Model;
using BraviLor.Launcher.Core.Api.Api;

#nullable enable
namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Provides hosting context for an API service.
/// </summary>
public class HostConfiguration
{
    /// <summary>
    /// This single instance is changed by the constructor and ConfigureJsonOptions and is handed to
    /// JsonSerializerOptionsProvider by reference, so all of them see one state.
    /// </summary>
    private readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions();
    private readonly IServiceCollection _services;
    /// <summary>
    /// Starts false and becomes true once AddApiHttpClients has run; nothing here resets it.
    /// </summary>
    internal bool HttpClientsAdded { get; private set; } = false;

    /// <summary>
    /// Instantiates a new <see cref="HostConfiguration"/>.
    /// </summary>
    /// <param name="services"></param>
    public HostConfiguration(IServiceCollection services)
    {
        _services = services;

        // System.Text.Json uses the first converter in this list whose CanConvert accepts a type,
        // so the order of additions matters wherever two converters could handle the same type.
        _jsonOptions.Converters.Add(new JsonStringEnumConverter());
        _jsonOptions.Converters.Add(new DateTimeJsonConverter());
        _jsonOptions.Converters.Add(new DateTimeNullableJsonConverter());
        _jsonOptions.Converters.Add(new DateOnlyJsonConverter());
        _jsonOptions.Converters.Add(new DateOnlyNullableJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.AcceptInviteToServerRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.AcceptInviteToServerResponseJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.AdminUserViewJsonConverter());
        _jsonOptions.Converters.Add(new AllocateCoopServerRequestJsonConverter());
        _jsonOptions.Converters.Add(new AllocatePrivateServerRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.AllocateServerDtoJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.AlphaAccessFilterJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.AlphaAccessFilterNullableJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.AlphaSignupRequestDtoJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.AnswerSurveyRequestDtoJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.AuthResultJsonConverter());
        _jsonOptions.Converters.Add(new BulkUpdateUserRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.ChangePasswordRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.CreateServerRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.CreateServerResponseJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.CreateUserRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.DiscordIntentJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.DiscordIntentNullableJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.DiscordLinkRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.DiscordLoginPkceRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.DiscordLoginRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.DownloadServerFileResponseJsonConverter());
        _jsonOptions.Converters.Add(new ErrorJsonConverter());
        _jsonOptions.Converters.Add(new FileTypeJsonConverter());
        _jsonOptions.Converters.Add(new FileTypeNullableJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.GenerateInviteToServerResponseJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.GetServersResponseJsonConverter());
        _jsonOptions.Converters.Add(new JoinPrivateServerRequestJsonConverter());
        _jsonOptions.Converters.Add(new KickMemberRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.LoginCommandJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.MemberDtoJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.PaginatedResponseOfAdminUserViewJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.PasswordResetRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.ProblemDetailsJsonConverter());
        _jsonOptions.Converters.Add(new ProblemDetailsErrorJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.PublicUserInfoResponseJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.RefreshAuthResultJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.RefreshRequestJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.RegionJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.RegionNullableJsonConverter());
        _jsonOptions.Converters.Add(new RegionDtoJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.SendPasswordResetEmailRequestJsonConverter());
        _jsonOptions.Converters.Add(new ServerDtoJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.ServerEnvironmentJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.ServerEnvironmentNullableJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.SignupStatusResponseJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.SortOrderJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.SortOrderNullableJsonConverter());
        _jsonOptions.Converters.Add(new SurveyStatusResponseDtoJsonConverter());
        _jsonOptions.Converters.Add(new UpdateServerRequestJsonConverter());
        _jsonOptions.Converters.Add(new UserInfoResponseJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.UserSortByJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.UserSortByNullableJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.UserStatusJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.UserStatusNullableJsonConverter());
        _jsonOptions.Converters.Add(new BraviLor.Launcher.Core.Api.Model.WukongFilesVersionResponseJsonConverter());

        // The provider gets the same object rather than a copy, which is why later
        // ConfigureJsonOptions calls take effect through it.
        var jsonOptionsProvider = new JsonSerializerOptionsProvider(_jsonOptions);
        _services.AddSingleton<JsonSerializerOptionsProvider>(jsonOptionsProvider);
        _services.AddSingleton<IApiFactory, ApiFactory>();
        // Each event class is a singleton, so a handler attached anywhere receives notifications
        // from every call of that API for the lifetime of the container.
        _services.AddSingleton<BraviLor.Launcher.Core.Api.Api.AdminApiEvents>();
        _services.AddSingleton<BraviLor.Launcher.Core.Api.Api.AuthApiEvents>();
        _services.AddSingleton<BraviLor.Launcher.Core.Api.Api.LoggingApiEvents>();
        _services.AddSingleton<BraviLor.Launcher.Core.Api.Api.MatchmakingApiEvents>();
        _services.AddSingleton<BraviLor.Launcher.Core.Api.Api.ModsApiEvents>();
        _services.AddSingleton<BraviLor.Launcher.Core.Api.Api.Oauth2ApiEvents>();
        _services.AddSingleton<BraviLor.Launcher.Core.Api.Api.ServerApiEvents>();
        _services.AddSingleton<BraviLor.Launcher.Core.Api.Api.UserApiEvents>();
    }

    /// <summary>
    /// Configures the HttpClient(s).
    /// </summary>
    /// <param name="client"></param>
    /// <param name="builder"></param>
    public HostConfiguration AddApiHttpClients(Action<HttpClient>? client = default, Action<IHttpClientBuilder>? builder = default)
    {
        // The localhost base address is used only when no action is passed. A caller-supplied
        // action replaces it entirely, so that action must set BaseAddress itself.
        if(client == null)
            client = c => c.BaseAddress = new Uri(ClientUtils.BASE_ADDRESS);

        // The builders are collected so the optional builder action can be applied to every client
        // after all of them are registered.
        List<IHttpClientBuilder> builders = new List<IHttpClientBuilder>();

        // Each registration maps an API interface to its implementation as a typed client, and the
        // same action configures all eight, so they share one base address and set of defaults.
        builders.Add(_services.AddHttpClient<BraviLor.Launcher.Core.Api.Api.IAdminApi, BraviLor.Launcher.Core.Api.Api.AdminApi>(client));
        builders.Add(_services.AddHttpClient<BraviLor.Launcher.Core.Api.Api.IAuthApi, BraviLor.Launcher.Core.Api.Api.AuthApi>(client));
        builders.Add(_services.AddHttpClient<BraviLor.Launcher.Core.Api.Api.ILoggingApi, BraviLor.Launcher.Core.Api.Api.LoggingApi>(client));
        builders.Add(_services.AddHttpClient<BraviLor.Launcher.Core.Api.Api.IMatchmakingApi, BraviLor.Launcher.Core.Api.Api.MatchmakingApi>(client));
        builders.Add(_services.AddHttpClient<BraviLor.Launcher.Core.Api.Api.IModsApi, BraviLor.Launcher.Core.Api.Api.ModsApi>(client));
        builders.Add(_services.AddHttpClient<BraviLor.Launcher.Core.Api.Api.IOauth2Api, BraviLor.Launcher.Core.Api.Api.Oauth2Api>(client));
        builders.Add(_services.AddHttpClient<BraviLor.Launcher.Core.Api.Api.IServerApi, BraviLor.Launcher.Core.Api.Api.ServerApi>(client));
        builders.Add(_services.AddHttpClient<BraviLor.Launcher.Core.Api.Api.IUserApi, BraviLor.Launcher.Core.Api.Api.UserApi>(client));

        // For example, a builder action that adds a message handler or retry policy runs eight
        // times and attaches it to every client; when it is null, the clients keep only the
        // configuration from the action.
        if (builder != null)
            foreach (IHttpClientBuilder instance in builders)
                builder(instance);

        HttpClientsAdded = true;
        return this;
    }

    /// <summary>
    /// Configures the JsonSerializerOptions to use when serializing/deserializing.
    /// </summary>
    /// <param name="options"></param>
    public HostConfiguration ConfigureJsonOptions(Action<JsonSerializerOptions> options)
    {
        // The action runs against the live shared options. System.Text.Json throws
        // InvalidOperationException if options are changed after they have been used for
        // serialization, so call this before any request is made.
        options(_jsonOptions);
        return this;
    }

    /// <summary>
    /// Adds tokens to use for authorization.
    /// </summary>
    /// <param name="token"></param>
    /// <typeparam name="TTokenBase"></typeparam>
    public HostConfiguration AddTokens<TTokenBase>(TTokenBase token) where TTokenBase : TokenBase
    {
        // A single token is wrapped in a one-element array and sent through the sequence overload,
        // so both paths build the same container.
        return AddTokens(new[] { token });
    }

    /// <summary>
    /// Adds tokens to use for authorization.
    /// </summary>
    /// <param name="tokens"></param>
    /// <typeparam name="TTokenBase"></typeparam>
    public HostConfiguration AddTokens<TTokenBase>(IEnumerable<TTokenBase> tokens) where TTokenBase : TokenBase
    {
        // The container copies the sequence here with ToList, so tokens added to the source
        // collection afterwards are not included.
        var container = new TokenContainer<TTokenBase>(tokens);

        // The factory always returns this one container. Calling AddTokens again with the same
        // TTokenBase adds another registration, and resolving a single service yields the most
        // recently registered one.
        _services.AddSingleton<TokenContainer<TTokenBase>>(services => container);

        return this;
    }

    /// <summary>
    /// Configures a custom token provider.
    /// </summary>
    /// <typeparam name="TTokenProvider"></typeparam>
    /// <typeparam name="TTokenBase"></typeparam>
    public HostConfiguration UseProvider<TTokenProvider, TTokenBase>()
        where TTokenProvider : TokenProvider<TTokenBase>
        where TTokenBase : TokenBase
    {
        // The concrete provider is registered first, and the abstract TokenProvider type is
        // forwarded to it. Resolving either type therefore returns one instance with one shared
        // token state instead of two independent providers. A provider whose constructor takes
        // TokenContainer<TTokenBase>, such as RateLimitProvider, also needs AddTokens with the
        // same type before it is resolved.
        _services.AddSingleton<TTokenProvider>();
        _services.AddSingleton<TokenProvider<TTokenBase>>(services => services.GetRequiredService<TTokenProvider>());

        return this;
    }
}
