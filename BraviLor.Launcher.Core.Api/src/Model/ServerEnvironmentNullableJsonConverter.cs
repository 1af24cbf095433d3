using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="ServerEnvironment" />
/// </summary>
public class ServerEnvironmentNullableJsonConverter : JsonConverter<ServerEnvironment?>
{
    /// <summary>
    /// Returns a ServerEnvironment from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override ServerEnvironment? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        ServerEnvironment? result = reader.GetString() switch
        {
            string value => ServerEnvironmentValueConverter.FromStringOrDefault(value),
            _ => null
        };

        if (result == null)
            throw new JsonException();

        return (ServerEnvironment)result;
    }

    /// <summary>
    /// Writes the ServerEnvironment to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="serverEnvironment"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, ServerEnvironment? serverEnvironment, JsonSerializerOptions options)
    {
        writer.WriteStringValue(serverEnvironment?.ToString() ?? "null");
    }
}
