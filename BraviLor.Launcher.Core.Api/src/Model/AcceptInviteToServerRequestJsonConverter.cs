/*
 * Converts AcceptInviteToServerRequest to and from JSON by hand with System.Text.Json. Read walks
 * the tokens of one object and keeps only the inviteCode property found directly inside it. It
 * then requires that property to be present and not null before calling the constructor. Write
 * opens an object and hands the body to WriteProperties, which can also be called alone to add
 * inviteCode to an object opened elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="AcceptInviteToServerRequest"/> model.
/// </summary>
public class AcceptInviteToServerRequestJsonConverter : JsonConverter<AcceptInviteToServerRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="AcceptInviteToServerRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override AcceptInviteToServerRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks this object's level: its own properties sit one
        // level deeper, and its closing token returns to this depth, so nested content can be
        // passed over.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Starts unset, which is how Read tells a missing property (ArgumentException) from one
        // given as JSON null (ArgumentNullException).
        Option<string?> inviteCode = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only property names exactly one level below the start are taken, so in
            // {"a":{"inviteCode":"x"}} the inner name sits too deep and is ignored. An array start
            // never yields such names, so it ends in the missing-property error.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name onto its value. A repeated inviteCode overwrites the earlier
                // one, and GetString throws InvalidOperationException if the value is a number,
                // object or array.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "inviteCode":
                        inviteCode = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // {} throws here. {"inviteCode":null} passes this check because the option is set, and
        // fails on the next one.
        if (!inviteCode.IsSet)
            throw new ArgumentException("Property is required for class AcceptInviteToServerRequest.", nameof(inviteCode));

        if (inviteCode.IsSet && inviteCode.Value == null)
            throw new ArgumentNullException(nameof(inviteCode), "Property is not nullable for class AcceptInviteToServerRequest.");

        return new AcceptInviteToServerRequest(inviteCode.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="AcceptInviteToServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="acceptInviteToServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, AcceptInviteToServerRequest acceptInviteToServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, acceptInviteToServerRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AcceptInviteToServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="acceptInviteToServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, AcceptInviteToServerRequest acceptInviteToServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // InviteCode has a public setter, so it can be null at run time despite its type; when
        // called from Write, this throws after the opening brace has been written.
        if (acceptInviteToServerRequest.InviteCode == null)
            throw new ArgumentNullException(nameof(acceptInviteToServerRequest.InviteCode), "Property is required for class AcceptInviteToServerRequest.");

        writer.WriteString("inviteCode", acceptInviteToServerRequest.InviteCode);
    }
}
