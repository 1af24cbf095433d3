/*
 * Reads and writes SurveyStatusResponseDto as a JSON object holding one required boolean,
 * hasAnswered. Read walks the object's top-level keys and records the flag in an Option holder. It
 * throws unless the flag was present and not null. Write opens an object, and WriteProperties
 * emits the flag.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="SurveyStatusResponseDto"/> model.
/// </summary>
public class SurveyStatusResponseDtoJsonConverter : JsonConverter<SurveyStatusResponseDto>
{
    /// <summary>
    /// Returns an instance of <see cref="SurveyStatusResponseDto"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override SurveyStatusResponseDto Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the start token. Top-level keys are one level deeper, and the closing token
        // returns here.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, such as a bare true, is rejected.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Stays at default until the key appears, so IsSet tells a missing key from an explicit
        // null.
        Option<bool?> hasAnswered = default;

        while (utf8JsonReader.Read())
        {
            // Stops at the matching end token, not at the end of a nested value.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only keys directly inside this object match; keys within nested values sit deeper.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value that belongs to the key.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "hasAnswered":
                        // Null is kept as set-but-null for the check below; a non-boolean token
                        // makes GetBoolean throw.
                        hasAnswered = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    default:
                        // Unknown keys are ignored, and their nested contents are filtered out by
                        // the depth test.
                        break;
                }
            }
        }

        // Example: {} ends the loop with the holder unset and throws ArgumentException naming
        // hasAnswered.
        if (!hasAnswered.IsSet)
            throw new ArgumentException("Property is required for class SurveyStatusResponseDto.", nameof(hasAnswered));

        // Example: {"hasAnswered":null} passes the presence check and throws ArgumentNullException
        // here.
        if (hasAnswered.IsSet && hasAnswered.Value == null)
            throw new ArgumentNullException(nameof(hasAnswered), "Property is not nullable for class SurveyStatusResponseDto.");

        // The checks above prove the holder is set and non-null, so the unwrap cannot fail.
        return new SurveyStatusResponseDto(hasAnswered.Value!.Value);
    }

    /// <summary>
    /// Serializes a <see cref="SurveyStatusResponseDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="surveyStatusResponseDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, SurveyStatusResponseDto surveyStatusResponseDto, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write supplies the braces around the property that WriteProperties writes.
        writer.WriteStartObject();

        WriteProperties(writer, surveyStatusResponseDto, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="SurveyStatusResponseDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="surveyStatusResponseDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, SurveyStatusResponseDto surveyStatusResponseDto, JsonSerializerOptions jsonSerializerOptions)
    {
        // A bool needs no null check. The key is always written, so Read's required check accepts
        // this output.
        writer.WriteBoolean("hasAnswered", surveyStatusResponseDto.HasAnswered);
    }
}
