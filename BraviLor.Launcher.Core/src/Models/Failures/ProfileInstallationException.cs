namespace BraviLor.Launcher.Core.Models.Failures;

/// <summary>
/// A failed install step; the message is shown to the user.
/// </summary>
public class ProfileInstallationException(string message) : Exception(message);
