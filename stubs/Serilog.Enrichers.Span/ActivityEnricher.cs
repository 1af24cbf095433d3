// Stand-in for the Serilog.Enrichers.Span package, which no registry here serves: only the members
// the launcher calls (Enrich.WithSpan()).
using System.Diagnostics;
using Serilog.Core;
using Serilog.Events;

namespace Serilog.Enrichers.Span;

/// <summary>
/// Adds the current activity's SpanId, TraceId and ParentId to each event logged inside it.
/// </summary>
public sealed class ActivityEnricher : ILogEventEnricher
{
    public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
    {
        var activity = Activity.Current;
        if (activity is null)
            return;

        Add(logEvent, propertyFactory, "SpanId", activity.GetSpanId());
        Add(logEvent, propertyFactory, "TraceId", activity.GetTraceId());
        Add(logEvent, propertyFactory, "ParentId", activity.GetParentId());
    }

    // A root activity has no parent, so it gets no ParentId.
    private static void Add(LogEvent logEvent, ILogEventPropertyFactory propertyFactory, string name, string value)
    {
        if (value.Length > 0)
            logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty(name, value));
    }
}

internal static class ActivityIds
{
    // W3C activities carry their ids in SpanId/TraceId/ParentSpanId; hierarchical ones only in
    // Id/RootId/ParentId.
    public static string GetSpanId(this Activity activity) =>
        activity.IdFormat == ActivityIdFormat.W3C ? activity.SpanId.ToHexString() : activity.Id ?? "";

    public static string GetTraceId(this Activity activity) =>
        activity.IdFormat == ActivityIdFormat.W3C ? activity.TraceId.ToHexString() : activity.RootId ?? "";

    public static string GetParentId(this Activity activity) =>
        activity.IdFormat == ActivityIdFormat.W3C
            ? activity.ParentSpanId == default ? "" : activity.ParentSpanId.ToHexString()
            : activity.ParentId ?? "";
}
