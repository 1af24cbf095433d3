/*
 * Reads and writes a RefreshRequest as a JSON object holding a single refreshToken string. Read
 * scans the top-level members of the object it starts on, keeps the refreshToken value and skips
 * everything else. It then rejects the result if that member was absent or null. Write wraps the
 * output of WriteProperties in braces, and WriteProperties refuses a null token.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="RefreshRequest"/> model.
/// </summary>
public class RefreshRequestJsonConverter : JsonConverter<RefreshRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="RefreshRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override RefreshRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Remembered so the loop can tell this object's closing token apart from those of nested
        // values, and direct members apart from deeper ones.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already be on the opening token. A string, number or null here gives a
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> refreshToken = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // A name one level below the start is a direct member. Names inside nested values are
            // deeper and do not match.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps from the name to its value before the switch reads it.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "refreshToken":
                        // Only a JSON string or null is accepted here, because GetString throws on
                        // other token kinds. A later duplicate key replaces an earlier one.
                        refreshToken = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // Both {} and {"other":1} throw ArgumentException here. {"refreshToken":null} passes this
        // check and throws ArgumentNullException below.
        if (!refreshToken.IsSet)
            throw new ArgumentException("Property is required for class RefreshRequest.", nameof(refreshToken));

        if (refreshToken.IsSet && refreshToken.Value == null)
            throw new ArgumentNullException(nameof(refreshToken), "Property is not nullable for class RefreshRequest.");

        return new RefreshRequest(refreshToken.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="RefreshRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="refreshRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, RefreshRequest refreshRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // The braces are written here rather than in WriteProperties, so the property writer can
        // be reused inside another object.
        writer.WriteStartObject();

        WriteProperties(writer, refreshRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="RefreshRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="refreshRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, RefreshRequest refreshRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // A null token is rejected before the member is written, matching the non-null rule that
        // Read enforces.
        if (refreshRequest.RefreshToken == null)
            throw new ArgumentNullException(nameof(refreshRequest.RefreshToken), "Property is required for class RefreshRequest.");

        writer.WriteString("refreshToken", refreshRequest.RefreshToken);
    }
}
