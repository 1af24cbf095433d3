/*
 * The launcher's endpoints and links. The values come from appsettings.json beside the launcher;
 * environment variables prefixed BRAVILOR_ and --Key=value arguments on the command line override
 * them.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Configuration;

namespace BraviLor.Launcher.Core;

public class AppConfiguration
{
    public AppConfiguration()
    {
        new ConfigurationBuilder()
            .AddJsonFile(Path.Combine(AppContext.BaseDirectory, "appsettings.json"), optional: true)
            .AddEnvironmentVariables("BRAVILOR_")
            .AddCommandLine(Environment.GetCommandLineArgs().Skip(1).ToArray())
            .Build()
            .Bind(this);
    }

    public string MasterServerUrl { get; set; } = "";
    public string LokiHost { get; set; } = "";
    public string LokiUser { get; set; } = "";
    public string LokiAccessToken { get; set; } = "";
    public string PrometheusUser { get; set; } = "";
    public string PrometheusToken { get; set; } = "";
    public string OtlpEndpoint { get; set; } = "";
    public string AlphaTestingLink { get; set; } = "";
    public string FeedbackLink { get; set; } = "";
    public string PlayerPortalLink { get; set; } = "";
}
