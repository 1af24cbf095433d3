/*
 * Converts an AlphaSignupRequestDto to and from JSON by hand, field by field. Read walks one
 * object's tokens and keeps each known top-level value in an Option, so that a missing field and
 * an explicit null can be told apart. It then rejects absent or null fields before calling the
 * constructor. Write opens an object and hands the body to WriteProperties.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="AlphaSignupRequestDto"/> model.
/// </summary>
public class AlphaSignupRequestDtoJsonConverter : JsonConverter<AlphaSignupRequestDto>
{
    /// <summary>
    /// Returns an instance of <see cref="AlphaSignupRequestDto"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override AlphaSignupRequestDto Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The matching closing token sits at this same depth, and the object's own property names
        // sit one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // An opening array is let through, but its direct children are values, not property names,
        // so no field is set and the required checks below throw.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> timezone = default;
        Option<List<string>?> preferredTimeSlots = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside nested values, such as an unknown property's object, are deeper and
            // fall through, so their tokens are just read past.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps from the property name onto its value token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "timezone":
                        // GetString gives null for a JSON null, which is kept as set-but-null; a
                        // number or other non-string token makes it throw.
                        timezone = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "preferredTimeSlots":
                        // Deserialize consumes the whole array through its closing bracket; for
                        // {"timezone":"UTC","preferredTimeSlots":["a"]} the next Read lands on the
                        // object's EndObject at the starting depth and the loop ends.
                        preferredTimeSlots = new Option<List<string>?>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Unknown properties are ignored, and a repeated known property overwrites the
                    // earlier value, so the last one wins.
                    default:
                        break;
                }
            }
        }

        // All missing-field checks run before any null check, so a missing timezone is reported
        // even if preferredTimeSlots is an explicit null.
        if (!timezone.IsSet)
            throw new ArgumentException("Property is required for class AlphaSignupRequestDto.", nameof(timezone));

        if (!preferredTimeSlots.IsSet)
            throw new ArgumentException("Property is required for class AlphaSignupRequestDto.", nameof(preferredTimeSlots));

        if (timezone.IsSet && timezone.Value == null)
            throw new ArgumentNullException(nameof(timezone), "Property is not nullable for class AlphaSignupRequestDto.");

        if (preferredTimeSlots.IsSet && preferredTimeSlots.Value == null)
            throw new ArgumentNullException(nameof(preferredTimeSlots), "Property is not nullable for class AlphaSignupRequestDto.");

        // Both values are proven non-null above, which the null-forgiving operators rely on.
        return new AlphaSignupRequestDto(timezone.Value!, preferredTimeSlots.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="AlphaSignupRequestDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="alphaSignupRequestDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, AlphaSignupRequestDto alphaSignupRequestDto, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, alphaSignupRequestDto, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AlphaSignupRequestDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="alphaSignupRequestDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, AlphaSignupRequestDto alphaSignupRequestDto, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both checks run before any property is written, although Write has already opened the
        // object by then.
        if (alphaSignupRequestDto.Timezone == null)
            throw new ArgumentNullException(nameof(alphaSignupRequestDto.Timezone), "Property is required for class AlphaSignupRequestDto.");

        if (alphaSignupRequestDto.PreferredTimeSlots == null)
            throw new ArgumentNullException(nameof(alphaSignupRequestDto.PreferredTimeSlots), "Property is required for class AlphaSignupRequestDto.");

        writer.WriteString("timezone", alphaSignupRequestDto.Timezone);
        writer.WritePropertyName("preferredTimeSlots");
        JsonSerializer.Serialize(writer, alphaSignupRequestDto.PreferredTimeSlots, jsonSerializerOptions);
    }
}
