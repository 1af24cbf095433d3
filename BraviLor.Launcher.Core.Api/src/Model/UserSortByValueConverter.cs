using System;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Converts <see cref="UserSortBy"/> to and from the JSON value
/// </summary>
public static class UserSortByValueConverter
{
    /// <summary>
    /// Parses a given value to a <see cref="UserSortBy"/> value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static UserSortBy FromString(string value)
    {
        if (value.Equals("Username"))
            return UserSortBy.Username;

        if (value.Equals("Email"))
            return UserSortBy.Email;

        if (value.Equals("CreatedAt"))
            return UserSortBy.CreatedAt;

        if (value.Equals("LastLoginAt"))
            return UserSortBy.LastLoginAt;

        throw new NotImplementedException($"Could not convert value to type UserSortBy: '{value}'");
    }

    /// <summary>
    /// Parses a given value to a <see cref="UserSortBy"/> or null.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static UserSortBy? FromStringOrDefault(string value)
    {
        if (value.Equals("Username"))
            return UserSortBy.Username;

        if (value.Equals("Email"))
            return UserSortBy.Email;

        if (value.Equals("CreatedAt"))
            return UserSortBy.CreatedAt;

        if (value.Equals("LastLoginAt"))
            return UserSortBy.LastLoginAt;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="UserSortBy"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(UserSortBy value)
    {
        if (value == UserSortBy.Username)
            return "Username";

        if (value == UserSortBy.Email)
            return "Email";

        if (value == UserSortBy.CreatedAt)
            return "CreatedAt";

        if (value == UserSortBy.LastLoginAt)
            return "LastLoginAt";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
