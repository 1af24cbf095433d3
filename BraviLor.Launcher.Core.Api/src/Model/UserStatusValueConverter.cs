using System;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Converts <see cref="UserStatus"/> to and from the JSON value
/// </summary>
public static class UserStatusValueConverter
{
    /// <summary>
    /// Parses a given value to a <see cref="UserStatus"/> value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static UserStatus FromString(string value)
    {
        if (value.Equals("All"))
            return UserStatus.All;

        if (value.Equals("Active"))
            return UserStatus.Active;

        if (value.Equals("Banned"))
            return UserStatus.Banned;

        throw new NotImplementedException($"Could not convert value to type UserStatus: '{value}'");
    }

    /// <summary>
    /// Parses a given value to a <see cref="UserStatus"/> or null.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static UserStatus? FromStringOrDefault(string value)
    {
        if (value.Equals("All"))
            return UserStatus.All;

        if (value.Equals("Active"))
            return UserStatus.Active;

        if (value.Equals("Banned"))
            return UserStatus.Banned;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="UserStatus"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(UserStatus value)
    {
        if (value == UserStatus.All)
            return "All";

        if (value == UserStatus.Active)
            return "Active";

        if (value == UserStatus.Banned)
            return "Banned";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
