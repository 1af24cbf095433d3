/*
 * Converts CreateServerResponse to and from JSON; its single field, serverId, must be present,
 * non-null and a 32-bit integer. Read scans the top-level keys of one object and keeps serverId in
 * an Option so that a missing key and a JSON null can be told apart; any other key is ignored.
 * Write wraps WriteProperties in braces, and WriteProperties writes the number without a null
 * check because ServerId is an int.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="CreateServerResponse"/> model.
/// </summary>
public class CreateServerResponseJsonConverter : JsonConverter<CreateServerResponse>
{
    /// <summary>
    /// Returns an instance of <see cref="CreateServerResponse"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override CreateServerResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Keys belonging to this object are read at this depth plus one, and the closing token
        // returns to it.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<int?> serverId = default;

        while (utf8JsonReader.Read())
        {
            // Depth must match as well, so closing tokens of nested values under ignored keys do
            // not stop the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Keys of nested objects are deeper and never reach the switch.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "serverId":
                        // JSON null becomes a set, null Option; GetInt32 throws for a value
                        // outside the int range or with a fractional part, such as 3000000000 or
                        // 1.5.
                        serverId = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    default:
                        break;
                }
            }
        }

        // {} throws ArgumentException for the missing key, while {"serverId":null} passes this
        // check and throws ArgumentNullException below.
        if (!serverId.IsSet)
            throw new ArgumentException("Property is required for class CreateServerResponse.", nameof(serverId));

        if (serverId.IsSet && serverId.Value == null)
            throw new ArgumentNullException(nameof(serverId), "Property is not nullable for class CreateServerResponse.");

        // Both checks have passed, so the int? is unwrapped to build the model.
        return new CreateServerResponse(serverId.Value!.Value);
    }

    /// <summary>
    /// Serializes a <see cref="CreateServerResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="createServerResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, CreateServerResponse createServerResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, createServerResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="CreateServerResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="createServerResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, CreateServerResponse createServerResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // ServerId is always written, because as a value type it has no unset or null state to
        // skip.
        writer.WriteNumber("serverId", createServerResponse.ServerId);
    }
}
