using System;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Converts <see cref="ServerEnvironment"/> to and from the JSON value
/// </summary>
public static class ServerEnvironmentValueConverter
{
    /// <summary>
    /// Parses a given value to a <see cref="ServerEnvironment"/> value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static ServerEnvironment FromString(string value)
    {
        if (value.Equals("Production"))
            return ServerEnvironment.Production;

        if (value.Equals("Staging"))
            return ServerEnvironment.Staging;

        throw new NotImplementedException($"Could not convert value to type ServerEnvironment: '{value}'");
    }

    /// <summary>
    /// Parses a given value to a <see cref="ServerEnvironment"/> or null.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static ServerEnvironment? FromStringOrDefault(string value)
    {
        if (value.Equals("Production"))
            return ServerEnvironment.Production;

        if (value.Equals("Staging"))
            return ServerEnvironment.Staging;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="ServerEnvironment"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(ServerEnvironment value)
    {
        if (value == ServerEnvironment.Production)
            return "Production";

        if (value == ServerEnvironment.Staging)
            return "Staging";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
