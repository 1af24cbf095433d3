using BraviLor.Launcher.Core;
using BraviLor.Launcher.Core.Identity;
using BraviLor.Tests.Support;
using Microsoft.Extensions.DependencyInjection;
using OpenTelemetry;
using OpenTelemetry.Trace;

namespace BraviLor.Tests.Launcher;

/// <summary>
/// The launcher's traces go out over OTLP/HTTP with the Basic header of its Prometheus user and
/// token. In the backend's collection, so that no two tests share the token file at once.
/// </summary>
[Collection(BackendCollection.Name)]
public sealed class TelemetryTests(BackendFixture backend)
{
    [Fact]
    public async Task A_sign_in_is_traced_to_the_otlp_endpoint_with_the_basic_header()
    {
        using var collector = new LocalEndpoint(_ => (200, null));
        var services = new ServiceCollection();
        services.AddRegisteredServices(new AppConfiguration
        {
            MasterServerUrl = backend.BaseUrl,
            OtlpEndpoint = new Uri(collector.BaseAddress, "otlp").ToString(),
            PrometheusUser = "u1",
            PrometheusToken = "t1"
        });
        await using var provider = services.BuildServiceProvider();
        var tracing = provider.GetRequiredService<TracerProvider>();

        Assert.Null(await provider.GetRequiredService<AuthManager>().LoginAsync("tester@bravilor.test", "tester-password", rememberMe: false));
        Assert.True(tracing.ForceFlush());

        lock (collector.Requests)
            Assert.Contains(collector.Requests, r => r is { Method: "POST", Path: "/otlp/v1/traces", Authorization: "Basic dTE6dDE=" }
                                                     && r.Body.Length > 0);
    }
}
