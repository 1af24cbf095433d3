using System;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Converts <see cref="DiscordIntent"/> to and from the JSON value
/// </summary>
public static class DiscordIntentValueConverter
{
    /// <summary>
    /// Parses a given value to a <see cref="DiscordIntent"/> value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static DiscordIntent FromString(string value)
    {
        if (value.Equals("Link"))
            return DiscordIntent.Link;

        if (value.Equals("Login"))
            return DiscordIntent.Login;

        throw new NotImplementedException($"Could not convert value to type DiscordIntent: '{value}'");
    }

    /// <summary>
    /// Parses a given value to a <see cref="DiscordIntent"/> or null.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static DiscordIntent? FromStringOrDefault(string value)
    {
        if (value.Equals("Link"))
            return DiscordIntent.Link;

        if (value.Equals("Login"))
            return DiscordIntent.Login;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="DiscordIntent"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(DiscordIntent value)
    {
        if (value == DiscordIntent.Link)
            return "Link";

        if (value == DiscordIntent.Login)
            return "Login";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
