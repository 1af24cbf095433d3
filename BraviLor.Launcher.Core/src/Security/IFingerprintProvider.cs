/*
 * Supplies a device id; WindowsFingerprintProvider hashes the machine id and returns "unknown" on
 * failure.
 */
namespace BraviLor.Launcher.Core.Security;

public interface IFingerprintProvider
{
    string GetDeviceFingerprint();
}
