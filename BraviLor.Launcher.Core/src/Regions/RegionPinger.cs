/*
 * Pings the host of every region the backend lists and keeps the results. A host that does not
 * answer within the timeout is given the timeout as its ping, so it sorts after every answering
 * one. A failed region request is not cached, so the next call asks again.
 */
using System.Net.NetworkInformation;
using BraviLor.Launcher.Core.Api.Api;
using BraviLor.Launcher.Core.Api.Model;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Regions;

public class RegionPinger
{
    private const int TimeoutMs = 1000;

    private readonly IMatchmakingApi _matchmakingApi;
    private readonly ILogger<RegionPinger> _logger;
    private IReadOnlyList<RegionInfo>? _cache;

    public RegionPinger(IMatchmakingApi matchmakingApi, ILogger<RegionPinger> logger)
    {
        _matchmakingApi = matchmakingApi;
        _logger = logger;
    }

    public async Task<IReadOnlyList<RegionInfo>> GetCachedRegionsAsync(CancellationToken ct = default)
    {
        return _cache ?? await PingRegionsAsync(ct);
    }

    public async Task<IReadOnlyList<RegionInfo>> PingRegionsAsync(CancellationToken ct = default)
    {
        var response = await _matchmakingApi.RegionsAsync(ct);
        if (!response.TryOk(out var regions))
        {
            _logger.LogWarning("Could not get the regions: {StatusCode}", response.StatusCode);
            return [];
        }

        _cache = await Task.WhenAll(regions.Select(PingAsync));
        return _cache;
    }

    private async Task<RegionInfo> PingAsync(RegionDto region)
    {
        try
        {
            using var ping = new Ping();
            var reply = await ping.SendPingAsync(region.PingHost, TimeoutMs);
            if (reply.Status == IPStatus.Success)
                return new RegionInfo(region.Region, (int)reply.RoundtripTime);
        }
        catch (PingException ex)
        {
            _logger.LogWarning(ex, "Could not ping {Region} at {Host}", region.Region, region.PingHost);
        }

        return new RegionInfo(region.Region, TimeoutMs);
    }
}
