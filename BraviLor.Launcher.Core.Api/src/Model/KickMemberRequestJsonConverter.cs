/*
 * Maps KickMemberRequest to and from JSON holding a single required string, userGuid. Read scans
 * the tokens of the object it starts on and captures userGuid only at that object's top level.
 * After the closing token it requires that the value was present and not null. The value is kept
 * as plain text; no Guid format check happens here. Write wraps WriteProperties in an opening and
 * closing brace, and WriteProperties checks UserGuid before writing its one pair.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="KickMemberRequest"/> model.
/// </summary>
public class KickMemberRequestJsonConverter : JsonConverter<KickMemberRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="KickMemberRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override KickMemberRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Remembered so the loop can find the token that closes this same object or array rather
        // than a nested one.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Stays unset unless a top-level userGuid is read, which lets the checks after the loop
        // separate "missing" from "null".
        Option<string?> userGuid = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test skips property names inside nested values, such as a userGuid that
            // belongs to some other object property.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances from the name to its value. GetString returns null for a JSON null and
                // throws InvalidOperationException for non-string tokens such as numbers.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "userGuid":
                        // A duplicate key replaces the earlier value.
                        userGuid = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // {} fails here with ArgumentException, while {"userGuid":null} passes this check and
        // fails on the next with ArgumentNullException.
        if (!userGuid.IsSet)
            throw new ArgumentException("Property is required for class KickMemberRequest.", nameof(userGuid));

        if (userGuid.IsSet && userGuid.Value == null)
            throw new ArgumentNullException(nameof(userGuid), "Property is not nullable for class KickMemberRequest.");

        return new KickMemberRequest(userGuid.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="KickMemberRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="kickMemberRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, KickMemberRequest kickMemberRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, kickMemberRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="KickMemberRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="kickMemberRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, KickMemberRequest kickMemberRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // The null check happens before writing, so a null UserGuid produces no userGuid key at
        // all.
        if (kickMemberRequest.UserGuid == null)
            throw new ArgumentNullException(nameof(kickMemberRequest.UserGuid), "Property is required for class KickMemberRequest.");

        writer.WriteString("userGuid", kickMemberRequest.UserGuid);
    }
}
