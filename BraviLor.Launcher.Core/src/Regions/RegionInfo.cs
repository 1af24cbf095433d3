/*
 * A region with its ping: round-trip milliseconds, or 1000 when the host does not answer.
 */
using BraviLor.Launcher.Core.Api.Model;

namespace BraviLor.Launcher.Core.Regions;

public record RegionInfo(Region Region, int PingMs);
