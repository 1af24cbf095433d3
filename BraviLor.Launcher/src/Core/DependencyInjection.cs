using System;
using System.Collections.Generic;
using System.IO.Abstractions;
using System.Linq;
using System.Net.Http;
using System.Runtime.InteropServices;
using I18N.Avalonia.Interface;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Client;
using BraviLor.Launcher.Core.Common.HostingPlatforms;
using BraviLor.Launcher.Core.Common.Resources;
using BraviLor.Launcher.Core.Downloaders;
using BraviLor.Launcher.Core.Games;
using BraviLor.Launcher.Core.Identity;
using BraviLor.Launcher.Core.Insights;
using BraviLor.Launcher.Core.Installers;
using BraviLor.Launcher.Core.Installers.CSharpLoader;
using BraviLor.Launcher.Core.Installers.Manager;
using BraviLor.Launcher.Core.Launchers;
using BraviLor.Launcher.Core.Regions;
using BraviLor.Launcher.Core.Security;
using BraviLor.Launcher.Core.Settings;
using BraviLor.Launcher.Core.UI;
using BraviLor.Launcher.Localization;
using BraviLor.Launcher.ModManager;
using BraviLor.Launcher.ViewModels;
using BraviLor.Infrastructure.Services.Thunderstore.Api;
using BraviLor.Launcher.UI;
using I18N.Avalonia;
using BraviLor.Launcher.Core.Api;
using OpenTelemetry;
using OpenTelemetry.Exporter;
using OpenTelemetry.Metrics;
using OpenTelemetry.Resources;
using OpenTelemetry.Trace;
using Serilog;
using Serilog.Enrichers.Span;
using Serilog.Events;
using Serilog.Sinks.Grafana.Loki;
using Serilog.Sinks.SystemConsole.Themes;
using Microsoft.Extensions.Http;

namespace BraviLor.Launcher.Core;

public static class DependencyInjection
{
    public static void AddRegisteredServices(this IServiceCollection services, AppConfiguration configuration)
    {
        services.AddSingleton(configuration)
            .AddPlatformSpecificServices()
            .AddTelemetry(configuration)
            .AddApiClients(configuration)
            .AddViewModels()
            .AddCommonServices()
            .ConfigureGameInstallationPipelines()
            .RegisterGameLaunchers();
    }

    private static IServiceCollection AddPlatformSpecificServices(this IServiceCollection services)
    {
        services.AddKeyedSingleton<IGameHostingPlatformHelper, SteamHelper>(GameHostingPlatform.Steam);
        services.AddKeyedSingleton<IGameHostingPlatformHelper, EpicGamesHelper>(GameHostingPlatform.EpicGames);
        services.AddSingleton<IGameHostingPlatformManager, GameHostingPlatformManager>();
        services.AddSingleton<IResourceLocator, WindowsResourceLocator>();
        services.AddSingleton<IFingerprintProvider, WindowsFingerprintProvider>();

        return services;
    }

    private static IServiceCollection AddApiClients(this IServiceCollection services, AppConfiguration configuration)
    {
        services.AddSingleton<SecureStorage>();
        services.AddSingleton<AuthManager>();
        services.AddTransient<TokenRefreshHandler>();

        services.AddSingleton<ThunderstoreApi>();
        
        var hostConfiguration = new BraviLor.Launcher.Core.Api.Client.HostConfiguration(services);
        hostConfiguration.AddApiHttpClients(client =>
        {
            client.BaseAddress = new Uri(configuration.MasterServerUrl);
        }, builder =>
        {
            if (builder.Name != nameof(IAuthApi)) builder.AddHttpMessageHandler<TokenRefreshHandler>();
        });

        hostConfiguration.AddTokens<BearerToken>([new BearerToken("")]);

        hostConfiguration.UseProvider<RateLimitProvider<BearerToken>, BearerToken>();

        return services;
    }

    private static IServiceCollection AddViewModels(this IServiceCollection services)
    {
        var viewModelBaseType = typeof(ViewModelBase);
        foreach (var type in typeof(DependencyInjection).Assembly.GetTypes()
                     .Where(t => t is {IsClass: true, IsAbstract: false} && viewModelBaseType.IsAssignableFrom(t)))
        {
            services.AddTransient(type);
        }

        return services;
    }

    private static IServiceCollection AddTelemetry(this IServiceCollection services, AppConfiguration configuration)
    {  
        Log.Logger = new LoggerConfiguration()
            .Enrich.FromLogContext()
            .Enrich.With(new HardwareInfoLogEnricher())
            .Enrich.WithThreadId()
            .Enrich.WithProcessId()
            .Enrich.WithSpan()
            .MinimumLevel.Information()
            .MinimumLevel.Override("System.Net.Http.HttpClient", LogEventLevel.Warning)
            .WriteTo.Console(outputTemplate: "[{Timestamp:HH:mm:ss} {Level:u3}] {Message:lj}{NewLine}{Exception}")
#if RELEASE
        .WriteTo.GrafanaLoki($"https://{configuration.LokiHost}", [
            new LokiLabel(){Key = "service_name", Value = "bravilor-launcher"},
            new LokiLabel(){Key = "service_version", Value = typeof(BraviLor.Launcher.App).Assembly.GetName().Version?.ToString()},
            new LokiLabel(){Key = "service_namespace", Value = "bravilor"},
            new LokiLabel(){Key = "env", Value = "Production"},
        ], credentials: new LokiCredentials(){Login = configuration.LokiUser, Password = configuration.LokiAccessToken})
#endif
            .CreateLogger();

        var authString = configuration.PrometheusUser + ":" + configuration.PrometheusToken;
        var authHeaderB64 = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(authString));

        services.AddHttpClient("OtlpMetricExporter", c =>
        {
            c.DefaultRequestHeaders.Add("Authorization", $"Basic {authHeaderB64}");
        }).RemoveAllLoggers();

        services.AddHttpClient("OtlpTraceExporter", c =>
        {
            c.DefaultRequestHeaders.Add("Authorization", $"Basic {authHeaderB64}");
        }).RemoveAllLoggers();

        services.AddSerilog();
        var openTelemetryBuilder = services
            .AddOpenTelemetry()
            .ConfigureResource(r => r
                .AddService("bravilor-launcher", "bravilor")
                .AddAttributes([
                    new KeyValuePair<string, object>("deployment.environment", "Production"),
                ]))
            .WithMetrics(metrics => metrics
                .AddHttpClientInstrumentation()
                .AddRuntimeInstrumentation()
                .AddMeter([Telemetry.Meter.Name]))
            .WithTracing(tracing => tracing
                .AddHttpClientInstrumentation(c =>
                {
                    c.RecordException = true;
                    c.FilterHttpRequestMessage = message => message.RequestUri?.Host != configuration.LokiHost;
                })
                .AddSource([Telemetry.ActivitySource.Name]));

        openTelemetryBuilder.UseOtlpExporter(OtlpExportProtocol.HttpProtobuf, new Uri(configuration.OtlpEndpoint));

        return services;
    }

    private static IServiceCollection AddCommonServices(this IServiceCollection services)
    {
        services.AddSingleton<IFileSystem, FileSystem>();
        services.AddSingleton<ISettingsManager, SettingsManager>();
        services.AddSingleton<ILocalizer>(new Localizer(Resources.ResourceManager));
        services.AddSingleton<INotificationDisplay, NotificationManager>();
        services.AddSingleton<RegionPinger>();
        services.AddSingleton<VpnCheck>();
        services.AddSingleton<WukongLogUploader>();
        services.AddSingleton<ProgressCallbackDownloader>();        

        return services;
    }
    
    private static IServiceCollection ConfigureGameInstallationPipelines(this IServiceCollection services)
    {
        services.AddSingleton<WukongMPUnpackingStep>();
        services.RegisterGameInstallationPipeline(Game.BlackMythWukongCoop,
            s => [
                s.GetRequiredService<WukongMPUnpackingStep>()
            ]);
        
        services.RegisterGameInstallationPipeline(Game.BlackMythWukongPvp,
            s => [
                s.GetRequiredService<WukongMPUnpackingStep>()
            ]);

        return services;
    }

    private static IServiceCollection RegisterGameLaunchers(this IServiceCollection services)
    {
        services.AddKeyedSingleton<IGameLauncher, BlackMythWukongLauncher>(Game.BlackMythWukongCoop);
        services.AddKeyedSingleton<IGameLauncher, BlackMythWukongLauncher>(Game.BlackMythWukongPvp);

        return services;
    }
    
    private static IServiceCollection RegisterGameInstallationPipeline(this IServiceCollection services, Game game,
        Func<IServiceProvider, IProfileInstallationStep[]> resolveSteps)
    {
        services.AddKeyedSingleton<IProfileInstallationPipeline, ProfileInstallationPipeline>(game, (s, _) =>
        {
            return new ProfileInstallationPipeline(
                resolveSteps(s), 
                s.GetRequiredService<INotificationDisplay>(), 
                s.GetRequiredService<Microsoft.Extensions.Logging.ILogger<ProfileInstallationPipeline>>());
        });

        return AddCommonManagementServices(services, game);
    }

    private static IServiceCollection AddCommonManagementServices(this IServiceCollection services, Game game)
    {
        services.AddKeyedSingleton<IProfileManager, ProfileManager>(game, (s, _) =>
        {
            return new ProfileManager(
                game,
                s.GetRequiredKeyedService<IProfileInstallationPipeline>(game),
                s.GetRequiredKeyedService<IGameLauncher>(game));
        });

        return services;
    }
}
