/*
 * A stable device id: a SHA-256 hash of the machine id (MachineGuid in the registry on Windows,
 * /etc/machine-id elsewhere, the machine name when neither can be read). It runs in a static
 * initializer before any window, so it never throws.
 */
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace BraviLor.Launcher.Core.Security;

public class WindowsFingerprintProvider : IFingerprintProvider
{
    public string GetDeviceFingerprint() => GetDeviceFingerprintStatic();

    public static string GetDeviceFingerprintStatic()
    {
        try
        {
            var machineId = OperatingSystem.IsWindows()
                ? Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography")?.GetValue("MachineGuid") as string
                : File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : null;
            if (string.IsNullOrEmpty(machineId))
                machineId = Environment.MachineName;

            return Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(machineId)));
        }
        catch (Exception)
        {
            return "unknown";
        }
    }
}
