/*
 * Reads and writes a SendPasswordResetEmailRequest as a JSON object with one email string member.
 * Read takes the email value from the top level of the object, ignores other members, and fails if
 * email is missing or null. No check is made on the form of the address. Write encloses the output
 * of WriteProperties in braces, and WriteProperties rejects a null Email before writing.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="SendPasswordResetEmailRequest"/> model.
/// </summary>
public class SendPasswordResetEmailRequestJsonConverter : JsonConverter<SendPasswordResetEmailRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="SendPasswordResetEmailRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override SendPasswordResetEmailRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The starting depth tells the loop where this object ends and which property names are
        // its own members.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Read must be entered on the opening token. Any scalar token here throws JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> email = default;

        // Each pass advances one token, including tokens inside nested values under unknown
        // members. Those never match the checks below.
        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // A name is a member of this object only if it sits exactly one level below the
            // opening token.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the member's value so GetString reads the value rather than the name.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "email":
                        // GetString yields null for a JSON null and throws for non-string values.
                        // A repeated email key overwrites the earlier value.
                        email = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // {} or {"mail":"x"} fail here with ArgumentException, because email was never set.
        if (!email.IsSet)
            throw new ArgumentException("Property is required for class SendPasswordResetEmailRequest.", nameof(email));

        // {"email":null} is present but null, so it throws ArgumentNullException instead.
        if (email.IsSet && email.Value == null)
            throw new ArgumentNullException(nameof(email), "Property is not nullable for class SendPasswordResetEmailRequest.");

        return new SendPasswordResetEmailRequest(email.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="SendPasswordResetEmailRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sendPasswordResetEmailRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, SendPasswordResetEmailRequest sendPasswordResetEmailRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // The object is opened and closed here so WriteProperties writes only the member and can
        // also serve callers that manage the braces themselves.
        writer.WriteStartObject();

        WriteProperties(writer, sendPasswordResetEmailRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="SendPasswordResetEmailRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="sendPasswordResetEmailRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, SendPasswordResetEmailRequest sendPasswordResetEmailRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // The null check precedes the write, so no partial email member is emitted for a null
        // Email.
        if (sendPasswordResetEmailRequest.Email == null)
            throw new ArgumentNullException(nameof(sendPasswordResetEmailRequest.Email), "Property is required for class SendPasswordResetEmailRequest.");

        writer.WriteString("email", sendPasswordResetEmailRequest.Email);
    }
}
