using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="UserSortBy" />
/// </summary>
public class UserSortByJsonConverter : JsonConverter<UserSortBy>
{
    /// <summary>
    /// Returns a UserSortBy from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override UserSortBy Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        UserSortBy? result = reader.GetString() switch
        {
            string value => UserSortByValueConverter.FromStringOrDefault(value),
            _ => null
        };

        if (result == null)
            throw new JsonException();

        return (UserSortBy)result;
    }

    /// <summary>
    /// Writes the UserSortBy to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="userSortBy"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, UserSortBy userSortBy, JsonSerializerOptions options)
    {
        writer.WriteStringValue(userSortBy.ToString());
    }
}
