/*
 * Stand-in for Windows DPAPI (System.Security.Cryptography.ProtectedData), which does not exist off
 * Windows. It is plain: Protect and Unprotect hand back a copy of the bytes, with no protection at
 * all, so that SecureStorage can store and read its token file on this machine.
 */
namespace System.Security.Cryptography;

public enum DataProtectionScope
{
    CurrentUser,
}

public static class ProtectedData
{
    public static byte[] Protect(byte[] userData, byte[]? optionalEntropy, DataProtectionScope scope)
    {
        return (byte[])userData.Clone();
    }

    public static byte[] Unprotect(byte[] encryptedData, byte[]? optionalEntropy, DataProtectionScope scope)
    {
        return (byte[])encryptedData.Clone();
    }
}
