using System;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Converts <see cref="WukongModVariant"/> to and from the JSON value
/// </summary>
public static class WukongModVariantValueConverter
{
    /// <summary>
    /// Parses a given value to a <see cref="WukongModVariant"/> value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static WukongModVariant FromString(string value)
    {
        if (value.Equals("PvP"))
            return WukongModVariant.PvP;

        if (value.Equals("Cooperative"))
            return WukongModVariant.Cooperative;

        if (value.Equals("Developer"))
            return WukongModVariant.Developer;

        throw new NotImplementedException($"Could not convert value to type WukongModVariant: '{value}'");
    }

    /// <summary>
    /// Parses a given value to a <see cref="WukongModVariant"/> or null.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static WukongModVariant? FromStringOrDefault(string value)
    {
        if (value.Equals("PvP"))
            return WukongModVariant.PvP;

        if (value.Equals("Cooperative"))
            return WukongModVariant.Cooperative;

        if (value.Equals("Developer"))
            return WukongModVariant.Developer;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="WukongModVariant"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(WukongModVariant value)
    {
        if (value == WukongModVariant.PvP)
            return "PvP";

        if (value == WukongModVariant.Cooperative)
            return "Cooperative";

        if (value == WukongModVariant.Developer)
            return "Developer";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
