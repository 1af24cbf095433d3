using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="UserStatus" />
/// </summary>
public class UserStatusNullableJsonConverter : JsonConverter<UserStatus?>
{
    /// <summary>
    /// Returns a UserStatus from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override UserStatus? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        UserStatus? result = reader.GetString() switch
        {
            string value => UserStatusValueConverter.FromStringOrDefault(value),
            _ => null
        };

        if (result == null)
            throw new JsonException();

        return (UserStatus)result;
    }

    /// <summary>
    /// Writes the UserStatus to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="userStatus"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, UserStatus? userStatus, JsonSerializerOptions options)
    {
        writer.WriteStringValue(userStatus?.ToString() ?? "null");
    }
}
