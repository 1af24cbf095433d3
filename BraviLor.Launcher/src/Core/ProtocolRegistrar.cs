/*
 * Registers a URL scheme under the current user's registry classes, so that opening a link with
 * that scheme starts the application with the link as its argument.
 */
using Microsoft.Win32;
using System.Runtime.Versioning;

namespace BraviLor.Launcher.Core;

public static class ProtocolRegistrar
{
    [SupportedOSPlatform("windows")]
    public static void RegisterProtocol(string protocol, string applicationPath)
    {
        var protocolKeyPath = $@"Software\Classes\{protocol}";

        using (var key = Registry.CurrentUser.CreateSubKey(protocolKeyPath))
        {
            key.SetValue("", $"URL:{protocol} Protocol");
            key.SetValue("URL Protocol", "");

            using (var defaultIcon = key.CreateSubKey("DefaultIcon"))
            {
                defaultIcon.SetValue("", $"\"{applicationPath}\",1");
            }

            using (var commandKey = key.CreateSubKey(@"shell\open\command"))
            {
                // Windows replaces %1 with the full link, and quoting both parts keeps paths and
                // links that contain spaces as single arguments.
                commandKey.SetValue("", $"\"{applicationPath}\" \"%1\"");
            }
        }
    }
}
