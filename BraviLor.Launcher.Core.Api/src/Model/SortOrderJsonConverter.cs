using System;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="SortOrder" />
/// </summary>
public class SortOrderJsonConverter : JsonConverter<SortOrder>
{
    /// <summary>
    /// Returns a SortOrder from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override SortOrder Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        SortOrder? result = reader.GetString() switch
        {
            string value => SortOrderValueConverter.FromStringOrDefault(value),
            _ => null
        };

        if (result == null)
            throw new JsonException();

        return (SortOrder)result;
    }

    /// <summary>
    /// Writes the SortOrder to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sortOrder"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, SortOrder sortOrder, JsonSerializerOptions options)
    {
        writer.WriteStringValue(sortOrder.ToString());
    }
}
