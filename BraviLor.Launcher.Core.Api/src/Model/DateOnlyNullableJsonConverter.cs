using System;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// Formatter for 'dateonly' type properties, as ISO 8601 text.
/// </summary>
public class DateOnlyNullableJsonConverter : JsonConverter<DateOnly?>
{
    /// <summary>
    /// The format to use to serialize the value.
    /// </summary>
    public static string Format { get; set; } = "yyyy'-'MM'-'dd";

    /// <summary>
    /// Returns a DateOnly from the Json object
    /// </summary>
    /// <param name="reader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="options"></param>
    /// <returns></returns>
    public override DateOnly? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        if (reader.TokenType == JsonTokenType.Null)
            return null;

        string value = reader.GetString()!;
        return DateOnly.Parse(value, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Writes the DateOnly to the json writer
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="dateOnlyValue"></param>
    /// <param name="options"></param>
    public override void Write(Utf8JsonWriter writer, DateOnly? dateOnlyValue, JsonSerializerOptions options)
    {
        if (dateOnlyValue == null)
            writer.WriteNullValue();
        else
            writer.WriteStringValue(dateOnlyValue.Value.ToString(Format, CultureInfo.InvariantCulture));
    }
}
