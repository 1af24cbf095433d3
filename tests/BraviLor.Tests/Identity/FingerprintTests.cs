/*
 * Checks that the device fingerprint is 64 uppercase hex characters and that the static and
 * instance calls give the same value.
 */
using BraviLor.Launcher.Core.Security;

namespace BraviLor.Tests.Identity;

public class FingerprintTests
{
    [Fact]
    public void The_device_fingerprint_is_a_stable_hash_of_this_machine()
    {
        var fingerprint = WindowsFingerprintProvider.GetDeviceFingerprintStatic();

        Assert.Matches("^[0-9A-F]{64}$", fingerprint);
        Assert.Equal(fingerprint, new WindowsFingerprintProvider().GetDeviceFingerprint());
    }
}
