/*
 * Converts UpdateServerRequest to and from a JSON object whose one required property, "region",
 * holds the region as a string. Read scans tokens until the end token that matches its start,
 * takes "region" only from the top level and ignores any other property. Write wraps
 * WriteProperties in braces, and both directions map the enum through RegionValueConverter.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="UpdateServerRequest"/> model.
/// </summary>
public class UpdateServerRequestJsonConverter : JsonConverter<UpdateServerRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="UpdateServerRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override UpdateServerRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Kept so that the end tokens of nested objects or arrays, which sit deeper, do not stop
        // the loop.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must be on the value's opening token; a bare string or number is rejected.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<Region?> region = default;

        while (utf8JsonReader.Read())
        {
            // Stops on the closing brace of the object this call opened, which leaves the reader
            // on that token as System.Text.Json expects of a converter.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only direct children count: if the object opens at depth 0, its property names are
            // at depth 1.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the property's value.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "region":
                        string? regionRawValue = utf8JsonReader.GetString();
                        // A JSON null leaves region unset, so it fails below as a missing property
                        // rather than as a null one.
                        if (regionRawValue != null)
                            region = new Option<Region?>(RegionValueConverter.FromStringOrDefault(regionRawValue));
                        break;
                    // Unknown properties are skipped; the depth checks pass over their values as
                    // the loop keeps reading.
                    default:
                        break;
                }
            }
        }

        if (!region.IsSet)
            throw new ArgumentException("Property is required for class UpdateServerRequest.", nameof(region));

        // Reached when FromStringOrDefault returns null for a string it does not map.
        if (region.IsSet && region.Value == null)
            throw new ArgumentNullException(nameof(region), "Property is not nullable for class UpdateServerRequest.");

        // Both checks above guarantee a non-null value here.
        return new UpdateServerRequest(region.Value!.Value);
    }

    /// <summary>
    /// Serializes a <see cref="UpdateServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="updateServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, UpdateServerRequest updateServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, updateServerRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="UpdateServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="updateServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, UpdateServerRequest updateServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        string regionRawValue = RegionValueConverter.ToJsonValue(updateServerRequest.Region);
        writer.WriteString("region", regionRawValue);
    }
}
