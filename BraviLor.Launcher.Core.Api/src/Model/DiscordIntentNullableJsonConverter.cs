using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="DiscordIntent" />
/// </summary>
public class DiscordIntentNullableJsonConverter : JsonConverter<DiscordIntent?>
{
    /// <summary>
    /// Returns a DiscordIntent from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override DiscordIntent? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        DiscordIntent? result = reader.GetString() switch
        {
            string value => DiscordIntentValueConverter.FromStringOrDefault(value),
            _ => null
        };

        if (result == null)
            throw new JsonException();

        return (DiscordIntent)result;
    }

    /// <summary>
    /// Writes the DiscordIntent to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="discordIntent"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, DiscordIntent? discordIntent, JsonSerializerOptions options)
    {
        writer.WriteStringValue(discordIntent?.ToString() ?? "null");
    }
}
