/*
 * Converts ChangePasswordRequest to and from JSON, with both password fields required and
 * non-null. Read scans the top-level keys of one object into two Option holders and ignores
 * unknown keys. It then checks presence for both fields before checking null for either. Write
 * wraps WriteProperties in braces; WriteProperties rejects a null field before writing anything
 * and then writes the two strings.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="ChangePasswordRequest"/> model.
/// </summary>
public class ChangePasswordRequestJsonConverter : JsonConverter<ChangePasswordRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="ChangePasswordRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override ChangePasswordRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Keys of this object are read at this depth plus one, and the matching end token returns
        // to this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // A reader positioned on anything other than the start of an object or array is rejected
        // at once.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> currentPassword = default;
        Option<string?> newPassword = default;

        while (utf8JsonReader.Read())
        {
            // Requiring the starting depth keeps an end token from a nested value, such as one
            // under an ignored key, from ending the scan early.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Keys inside nested values sit at a deeper level and are passed over, so only this
            // object's own keys reach the switch.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "currentPassword":
                        // GetString returns null for a JSON null, which marks the Option as set
                        // but empty; a number or other non-string token makes GetString throw.
                        currentPassword = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "newPassword":
                        newPassword = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    // Unknown keys are skipped; if their value is a nested object or array, the
                    // outer loop walks its tokens and the depth test ignores them.
                    default:
                        break;
                }
            }
        }

        // All presence checks come before the null checks, so {"currentPassword":null} throws
        // ArgumentException for newPassword rather than ArgumentNullException for currentPassword.
        if (!currentPassword.IsSet)
            throw new ArgumentException("Property is required for class ChangePasswordRequest.", nameof(currentPassword));

        if (!newPassword.IsSet)
            throw new ArgumentException("Property is required for class ChangePasswordRequest.", nameof(newPassword));

        if (currentPassword.IsSet && currentPassword.Value == null)
            throw new ArgumentNullException(nameof(currentPassword), "Property is not nullable for class ChangePasswordRequest.");

        if (newPassword.IsSet && newPassword.Value == null)
            throw new ArgumentNullException(nameof(newPassword), "Property is not nullable for class ChangePasswordRequest.");

        return new ChangePasswordRequest(currentPassword.Value!, newPassword.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="ChangePasswordRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="changePasswordRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, ChangePasswordRequest changePasswordRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, changePasswordRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="ChangePasswordRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="changePasswordRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, ChangePasswordRequest changePasswordRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both fields are checked before any key is written, so a null newPassword also stops
        // currentPassword from being emitted.
        if (changePasswordRequest.CurrentPassword == null)
            throw new ArgumentNullException(nameof(changePasswordRequest.CurrentPassword), "Property is required for class ChangePasswordRequest.");

        if (changePasswordRequest.NewPassword == null)
            throw new ArgumentNullException(nameof(changePasswordRequest.NewPassword), "Property is required for class ChangePasswordRequest.");

        writer.WriteString("currentPassword", changePasswordRequest.CurrentPassword);
        writer.WriteString("newPassword", changePasswordRequest.NewPassword);
    }
}
