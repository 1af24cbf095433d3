/*
 * Converts GetServersResponse to and from a JSON object whose one required property, "servers", is
 * an array of ServerDto. Read scans the object's direct properties and hands the "servers" value
 * to JsonSerializer with the same options, so each ServerDto is parsed by whatever converters
 * those options hold. It then rejects a missing or null list. Write opens an object, and
 * WriteProperties writes the property name followed by the list serialized through the same
 * options.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="GetServersResponse"/> model.
/// </summary>
public class GetServersResponseJsonConverter : JsonConverter<GetServersResponse>
{
    /// <summary>
    /// Returns an instance of <see cref="GetServersResponse"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override GetServersResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The start depth anchors both the end-of-object test and the one-level-deeper test for
        // property names.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<List<ServerDto>?> servers = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "servers":
                        // Deserialize consumes the whole array value and leaves the reader on its
                        // closing bracket, so the outer loop resumes after the list instead of
                        // seeing its items. A JSON null yields a null list, which is rejected
                        // below, and a non-array value makes the serializer throw JsonException.
                        servers = new Option<List<ServerDto>?>(JsonSerializer.Deserialize<List<ServerDto>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        if (!servers.IsSet)
            throw new ArgumentException("Property is required for class GetServersResponse.", nameof(servers));

        // An empty array is accepted, because it produces an empty list, not null.
        if (servers.IsSet && servers.Value == null)
            throw new ArgumentNullException(nameof(servers), "Property is not nullable for class GetServersResponse.");

        return new GetServersResponse(servers.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="GetServersResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="getServersResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, GetServersResponse getServersResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, getServersResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="GetServersResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="getServersResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, GetServersResponse getServersResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // A null list is refused, while an empty list is written as "servers":[].
        if (getServersResponse.Servers == null)
            throw new ArgumentNullException(nameof(getServersResponse.Servers), "Property is required for class GetServersResponse.");

        // The name must be written before Serialize, which writes only the value; the list's
        // elements go through the options passed in.
        writer.WritePropertyName("servers");
        JsonSerializer.Serialize(writer, getServersResponse.Servers, jsonSerializerOptions);
    }
}
