using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BraviLor.Launcher.Core.Api.Client;

/// <summary>
/// Formatter for 'date' openapi formats: a DateTime written as its date only.
/// </summary>
public class OpenAPIDateConverter : JsonConverter<DateTime>
{
    /// <summary>
    /// Returns a DateTime from the Json object
    /// </summary>
    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        return DateTime.ParseExact(reader.GetString()!, "yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Writes the date of the DateTime to the json writer
    /// </summary>
    public override void Write(Utf8JsonWriter writer, DateTime value, JsonSerializerOptions options)
    {
        writer.WriteStringValue(value.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
    }
}
