/*
 * Converts JoinPrivateServerRequest to and from a JSON object with one required string property,
 * joinCode. Read walks the tokens of the object it starts on and keeps joinCode only when it sits
 * directly inside that object. It then rejects the result if the property was absent or null, and
 * only then builds the request. Write opens an object, lets WriteProperties emit the single
 * name/value pair and closes it, so WriteProperties writes no braces and needs an object already
 * open on the writer.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="JoinPrivateServerRequest"/> model.
/// </summary>
public class JoinPrivateServerRequestJsonConverter : JsonConverter<JoinPrivateServerRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="JoinPrivateServerRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override JoinPrivateServerRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. For a root object this is 0, its own properties are at depth
        // 1 and its closing brace is back at 0, which the loop's exit and property tests rely on.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Left at its default so the IsSet check after the loop can tell a missing property from
        // one sent as null.
        Option<string?> joinCode = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start are taken, so in {"a":{"joinCode":"x"}} the
            // nested joinCode at depth 2 is ignored and the request later fails as missing.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token. GetString then yields null for a JSON null and
                // throws InvalidOperationException for a number, bool, object or array.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "joinCode":
                        // A repeated joinCode key overwrites the earlier value, so the last
                        // occurrence wins.
                        joinCode = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // Absence is checked before nullness, so {} gives ArgumentException while
        // {"joinCode":null} gives ArgumentNullException.
        if (!joinCode.IsSet)
            throw new ArgumentException("Property is required for class JoinPrivateServerRequest.", nameof(joinCode));

        if (joinCode.IsSet && joinCode.Value == null)
            throw new ArgumentNullException(nameof(joinCode), "Property is not nullable for class JoinPrivateServerRequest.");

        return new JoinPrivateServerRequest(joinCode.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="JoinPrivateServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="joinPrivateServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, JoinPrivateServerRequest joinPrivateServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, joinPrivateServerRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="JoinPrivateServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="joinPrivateServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, JoinPrivateServerRequest joinPrivateServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // Runs after Write has already emitted the opening brace, so a null JoinCode leaves an
        // unfinished object on the writer.
        if (joinPrivateServerRequest.JoinCode == null)
            throw new ArgumentNullException(nameof(joinPrivateServerRequest.JoinCode), "Property is required for class JoinPrivateServerRequest.");

        writer.WriteString("joinCode", joinPrivateServerRequest.JoinCode);
    }
}
