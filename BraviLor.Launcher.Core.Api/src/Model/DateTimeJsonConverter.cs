using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Formatter for 'datetime' type properties, as ISO 8601 text.
/// </summary>
public class DateTimeJsonConverter : JsonConverter<DateTime>
{
    /// <summary>
    /// The format to use to serialize the value.
    /// </summary>
    public static string Format { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// Returns a DateTime from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override DateTime Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
            throw new JsonException();

        string value = reader.GetString()!;
        return DateTime.Parse(value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
    }

    /// <summary>
    /// Writes the DateTime to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="dateTimeValue"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, DateTime dateTimeValue, JsonSerializerOptions options)
    {
        writer.WriteStringValue(dateTimeValue.ToString(Format, CultureInfo.InvariantCulture));
    }
}
