using System;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Converts <see cref="Region"/> to and from the JSON value
/// </summary>
public static class RegionValueConverter
{
    /// <summary>
    /// Parses a given value to a <see cref="Region"/> value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static Region FromString(string value)
    {
        if (value.Equals("UsEast"))
            return Region.UsEast;

        if (value.Equals("EastAsia"))
            return Region.EastAsia;

        if (value.Equals("EuWest"))
            return Region.EuWest;

        if (value.Equals("EastAsiaAccelerated"))
            return Region.EastAsiaAccelerated;

        if (value.Equals("MiddleEast"))
            return Region.MiddleEast;

        throw new NotImplementedException($"Could not convert value to type Region: '{value}'");
    }

    /// <summary>
    /// Parses a given value to a <see cref="Region"/> or null.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static Region? FromStringOrDefault(string value)
    {
        if (value.Equals("UsEast"))
            return Region.UsEast;

        if (value.Equals("EastAsia"))
            return Region.EastAsia;

        if (value.Equals("EuWest"))
            return Region.EuWest;

        if (value.Equals("EastAsiaAccelerated"))
            return Region.EastAsiaAccelerated;

        if (value.Equals("MiddleEast"))
            return Region.MiddleEast;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="Region"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(Region value)
    {
        if (value == Region.UsEast)
            return "UsEast";

        if (value == Region.EastAsia)
            return "EastAsia";

        if (value == Region.EuWest)
            return "EuWest";

        if (value == Region.EastAsiaAccelerated)
            return "EastAsiaAccelerated";

        if (value == Region.MiddleEast)
            return "MiddleEast";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
