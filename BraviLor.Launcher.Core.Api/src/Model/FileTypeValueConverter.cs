using System;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Converts <see cref="FileType"/> to and from the JSON value
/// </summary>
public static class FileTypeValueConverter
{
    /// <summary>
    /// Parses a given value to a <see cref="FileType"/> value.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static FileType FromString(string value)
    {
        if (value.Equals("WorldSave"))
            return FileType.WorldSave;

        if (value.Equals("PlayerSave"))
            return FileType.PlayerSave;

        throw new NotImplementedException($"Could not convert value to type FileType: '{value}'");
    }

    /// <summary>
    /// Parses a given value to a <see cref="FileType"/> or null.
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static FileType? FromStringOrDefault(string value)
    {
        if (value.Equals("WorldSave"))
            return FileType.WorldSave;

        if (value.Equals("PlayerSave"))
            return FileType.PlayerSave;

        return null;
    }

    /// <summary>
    /// Converts the <see cref="FileType"/> to the json value
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    public static string ToJsonValue(FileType value)
    {
        if (value == FileType.WorldSave)
            return "WorldSave";

        if (value == FileType.PlayerSave)
            return "PlayerSave";

        throw new NotImplementedException($"Value could not be handled: '{value}'");
    }
}
