/*
 * Converts AcceptInviteToServerResponse to and from JSON by hand with System.Text.Json. Read scans
 * one object for a direct serverId property and reads it as a 32-bit integer or JSON null. It
 * rejects the result if that property was absent or null, and otherwise builds the response. Write
 * wraps WriteProperties in an object, and WriteProperties emits serverId as a number.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="AcceptInviteToServerResponse"/> model.
/// </summary>
public class AcceptInviteToServerResponseJsonConverter : JsonConverter<AcceptInviteToServerResponse>
{
    /// <summary>
    /// Returns an instance of <see cref="AcceptInviteToServerResponse"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override AcceptInviteToServerResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token: direct properties are one level deeper, and the matching end
        // token returns here, so anything nested is passed over.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // The int is nullable inside the option so a JSON null can be recorded as set-but-null and
        // reported separately from a missing property.
        Option<int?> serverId = default;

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
                    case "serverId":
                        // A null token is stored as a set null instead of being passed to
                        // GetInt32, which cannot read it. A number outside the int range, such as
                        // 3000000000, makes GetInt32 throw FormatException, and a string value
                        // throws InvalidOperationException.
                        serverId = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    default:
                        break;
                }
            }
        }

        // {} fails here with ArgumentException; {"serverId":null} gets past this check and fails
        // on the next one with ArgumentNullException.
        if (!serverId.IsSet)
            throw new ArgumentException("Property is required for class AcceptInviteToServerResponse.", nameof(serverId));

        if (serverId.IsSet && serverId.Value == null)
            throw new ArgumentNullException(nameof(serverId), "Property is not nullable for class AcceptInviteToServerResponse.");

        // The two checks above leave only a set, non-null value, so unwrapping the option and then
        // the nullable int cannot fail here.
        return new AcceptInviteToServerResponse(serverId.Value!.Value);
    }

    /// <summary>
    /// Serializes a <see cref="AcceptInviteToServerResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="acceptInviteToServerResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, AcceptInviteToServerResponse acceptInviteToServerResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, acceptInviteToServerResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AcceptInviteToServerResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="acceptInviteToServerResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, AcceptInviteToServerResponse acceptInviteToServerResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // ServerId is a non-nullable int, so unlike the request's string there is no null to
        // reject before writing.
        writer.WriteNumber("serverId", acceptInviteToServerResponse.ServerId);
    }
}
