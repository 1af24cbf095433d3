/*
 * The network report of the splash: looks for an active VPN (a tunnel or point-to-point interface,
 * or one named like a VPN adapter) and logs what it finds. It never throws.
 */
using System.Net.NetworkInformation;
using Microsoft.Extensions.Logging;

namespace BraviLor.Launcher.Core.Security;

public class VpnCheck
{
    private static readonly string[] VpnNames = ["vpn", "tun", "tap", "wg", "wireguard", "ppp"];

    private readonly ILogger<VpnCheck> _logger;

    public VpnCheck(ILogger<VpnCheck> logger)
    {
        _logger = logger;
    }

    public Task ReportNetworkConditions(CancellationToken ct = default)
    {
        try
        {
            var vpnInterfaces = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus != OperationalStatus.Down && IsVpn(n))
                .Select(n => n.Name)
                .ToArray();
            _logger.LogInformation("Network conditions: VPN detected {VpnDetected}, interfaces {VpnInterfaces}",
                vpnInterfaces.Length > 0, vpnInterfaces);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Could not check the network conditions");
        }

        return Task.CompletedTask;
    }

    private static bool IsVpn(NetworkInterface networkInterface)
    {
        return networkInterface.NetworkInterfaceType is NetworkInterfaceType.Tunnel or NetworkInterfaceType.Ppp
               || VpnNames.Any(name => networkInterface.Name.Contains(name, StringComparison.OrdinalIgnoreCase)
                                       || networkInterface.Description.Contains(name, StringComparison.OrdinalIgnoreCase));
    }
}
