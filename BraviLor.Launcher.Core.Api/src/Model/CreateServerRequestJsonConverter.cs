/*
 * Converts CreateServerRequest to and from JSON, where the region travels as a string and is
 * mapped to the Region enum through RegionValueConverter in both directions. Read collects the
 * top-level name and region keys of one object, skips any others, and throws unless both are
 * present and non-null. Write wraps WriteProperties in braces; only name needs a null check there,
 * because Region is a value type.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="CreateServerRequest"/> model.
/// </summary>
public class CreateServerRequestJsonConverter : JsonConverter<CreateServerRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="CreateServerRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override CreateServerRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Starting depth; this object's own keys are one level deeper, and its closing brace is at
        // this same depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> name = default;
        Option<Region?> region = default;

        while (utf8JsonReader.Read())
        {
            // Matching on depth as well as token type means the closing tokens of nested values
            // never end the scan.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Restricting the match to depth plus one keeps keys of nested objects from being
            // mistaken for name or region.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "name":
                        // A JSON null yields a set Option with a null value, which is later
                        // reported by ArgumentNullException rather than as missing.
                        name = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "region":
                        string? regionRawValue = utf8JsonReader.GetString();
                        // A JSON null region leaves the Option unset, so
                        // {"name":"a","region":null} fails the required check with
                        // ArgumentException, not the null check.
                        if (regionRawValue != null)
                            region = new Option<Region?>(RegionValueConverter.FromStringOrDefault(regionRawValue));
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for both keys before nullness is checked for either.
        if (!name.IsSet)
            throw new ArgumentException("Property is required for class CreateServerRequest.", nameof(name));

        if (!region.IsSet)
            throw new ArgumentException("Property is required for class CreateServerRequest.", nameof(region));

        if (name.IsSet && name.Value == null)
            throw new ArgumentNullException(nameof(name), "Property is not nullable for class CreateServerRequest.");

        if (region.IsSet && region.Value == null)
            throw new ArgumentNullException(nameof(region), "Property is not nullable for class CreateServerRequest.");

        // Both null checks have passed, so the nullable enum can be unwrapped.
        return new CreateServerRequest(name.Value!, region.Value!.Value);
    }

    /// <summary>
    /// Serializes a <see cref="CreateServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="createServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, CreateServerRequest createServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, createServerRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="CreateServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="createServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, CreateServerRequest createServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        if (createServerRequest.Name == null)
            throw new ArgumentNullException(nameof(createServerRequest.Name), "Property is required for class CreateServerRequest.");

        writer.WriteString("name", createServerRequest.Name);
        // The enum is turned back into its string form before writing, using the same converter as
        // Read.
        string regionRawValue = RegionValueConverter.ToJsonValue(createServerRequest.Region);
        writer.WriteString("region", regionRawValue);
    }
}
