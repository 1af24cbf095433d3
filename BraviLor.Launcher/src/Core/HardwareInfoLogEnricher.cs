/*
 * Adds a hardware fingerprint and a session GUID, each fixed once per process, to every log event,
 * plus the current user GUID when one is set.
 */
using System;
using Serilog.Core;
using Serilog.Events;
using BraviLor.Launcher.Core.Insights;
using BraviLor.Launcher.Core.Security;

namespace BraviLor.Launcher.Core;

public class HardwareInfoLogEnricher : ILogEventEnricher
{
    public static readonly Guid SessionId = Guid.NewGuid();
    public static readonly string HardwareId = WindowsFingerprintProvider.GetDeviceFingerprintStatic();

    public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
    {
        logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("hardware_id", HardwareId));
        logEvent.AddPropertyIfAbsent(propertyFactory.CreateProperty("session_id", SessionId));
        // This is read on every event, so a later sign-in shows up; when it is empty, any
        // user_guid already on the event is removed.
        if (!string.IsNullOrEmpty(Telemetry.UserGuid))
            logEvent.AddOrUpdateProperty(propertyFactory.CreateProperty("user_guid", Telemetry.UserGuid));
        else
            logEvent.RemovePropertyIfPresent("user_guid");
    }
}
