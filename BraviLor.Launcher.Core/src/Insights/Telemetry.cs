/*
 * Holds process-wide telemetry handles: one ActivitySource and one Meter, both registered under
 * the same name, plus a settable static user GUID string.
 */
using System.Diagnostics;
using System.Diagnostics.Metrics;

namespace BraviLor.Launcher.Core.Insights
{
    public static class Telemetry
    {
        public static readonly ActivitySource ActivitySource = new("BraviLor.Launcher");
        public static readonly Meter Meter = new("BraviLor.Launcher");
        
        public static string UserGuid;
    }
}
