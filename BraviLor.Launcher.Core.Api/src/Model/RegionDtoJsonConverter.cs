/*
 * Converts a RegionDto to and from a JSON object with a region string and a pingHost string. Read
 * collects the two top-level members and turns the region text into a Region through
 * RegionValueConverter.FromStringOrDefault. It then requires both members to be present and
 * non-null. Write serializes the region through RegionValueConverter.ToJsonValue, so both
 * directions use the same exact, case-sensitive names.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="RegionDto"/> model.
/// </summary>
public class RegionDtoJsonConverter : JsonConverter<RegionDto>
{
    /// <summary>
    /// Returns an instance of <see cref="RegionDto"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override RegionDto Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Used both to find the matching end token at this depth and to accept only members one
        // level below it.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<Region?> region = default;
        Option<string?> pingHost = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only direct members are matched. Property names inside nested values sit deeper and
            // are passed over.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances from the property name to its value so the cases below read the value.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    // Matching is exact and case-sensitive. "EuWest" becomes Region.EuWest, while
                    // "euwest" or an unlisted name stores a set option holding null, which later
                    // throws ArgumentNullException.
                    case "region":
                        string? regionRawValue = utf8JsonReader.GetString();
                        // A JSON null leaves region unset. So {"region":null,"pingHost":"h"} fails
                        // the required check below with ArgumentException, not the non-null check.
                        // A non-string value makes GetString throw.
                        if (regionRawValue != null)
                            region = new Option<Region?>(RegionValueConverter.FromStringOrDefault(regionRawValue));
                        break;
                    case "pingHost":
                        // pingHost is taken as-is. Any string is accepted, and a repeated key
                        // keeps the last value.
                        pingHost = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        if (!region.IsSet)
            throw new ArgumentException("Property is required for class RegionDto.", nameof(region));

        if (!pingHost.IsSet)
            throw new ArgumentException("Property is required for class RegionDto.", nameof(pingHost));

        // Reached for an unrecognized region name, as traced above. A JSON null pingHost is caught
        // by the check after this one.
        if (region.IsSet && region.Value == null)
            throw new ArgumentNullException(nameof(region), "Property is not nullable for class RegionDto.");

        if (pingHost.IsSet && pingHost.Value == null)
            throw new ArgumentNullException(nameof(pingHost), "Property is not nullable for class RegionDto.");

        // region.Value is a nullable Region, so the second .Value unwraps the Region itself once
        // the null checks have passed.
        return new RegionDto(region.Value!.Value, pingHost.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="RegionDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="regionDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, RegionDto regionDto, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, regionDto, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="RegionDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="regionDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, RegionDto regionDto, JsonSerializerOptions jsonSerializerOptions)
    {
        // Only PingHost is null-checked, because Region is a value type and cannot be null.
        if (regionDto.PingHost == null)
            throw new ArgumentNullException(nameof(regionDto.PingHost), "Property is required for class RegionDto.");

        // ToJsonValue throws NotImplementedException for any Region value outside its five named
        // cases, before anything for this member is written.
        string regionRawValue = RegionValueConverter.ToJsonValue(regionDto.Region);
        writer.WriteString("region", regionRawValue);
        writer.WriteString("pingHost", regionDto.PingHost);
    }
}
