using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="Region" />
/// </summary>
public class RegionNullableJsonConverter : JsonConverter<Region?>
{
    /// <summary>
    /// Returns a Region from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override Region? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        Region? result = reader.GetString() switch
        {
            string value => RegionValueConverter.FromStringOrDefault(value),
            _ => null
        };

        if (result == null)
            throw new JsonException();

        return (Region)result;
    }

    /// <summary>
    /// Writes the Region to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="region"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, Region? region, JsonSerializerOptions options)
    {
        writer.WriteStringValue(region?.ToString() ?? "null");
    }
}
