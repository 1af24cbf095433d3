// Stand-in for the Serilog.Enrichers.Span package, which no registry here serves: only the members
// the launcher calls (Enrich.WithSpan()).
using Serilog.Configuration;

namespace Serilog.Enrichers.Span;

public static class LoggerEnrichmentConfigurationExtensions
{
    public static LoggerConfiguration WithSpan(this LoggerEnrichmentConfiguration enrichmentConfiguration)
        => enrichmentConfiguration.With<ActivityEnricher>();
}
