using System;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Converts <see cref="SortOrder"/> to and from the JSON value
/// </summary>
public static class SortOrderValueConverter
{
    /// <summary>
    /// Parses a given value to a <see cref="SortOrder"/> value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static SortOrder FromString(string value)
    {
        if (value.Equals("Asc"))
            return SortOrder.Asc;

        if (value.Equals("Desc"))
            return SortOrder.Desc;

        throw new NotImplementedException($"Could not convert value to type SortOrder: '{value}'");
    }

    /// <summary>
    /// Parses a given value to a <see cref="SortOrder"/> or null.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static SortOrder? FromStringOrDefault(string value)
    {
        if (value.Equals("Asc"))
            return SortOrder.Asc;

        if (value.Equals("Desc"))
            return SortOrder.Desc;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="SortOrder"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(SortOrder value)
    {
        if (value == SortOrder.Asc)
            return "Asc";

        if (value == SortOrder.Desc)
            return "Desc";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
