/*
 * Reads and writes SignupStatusResponse as a JSON object with two required booleans. Read scans
 * the object's own property names and records each flag in an Option holder. It then throws if
 * either flag is absent or null, and otherwise builds the response. Write opens an object, and
 * WriteProperties emits both flags.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="SignupStatusResponse"/> model.
/// </summary>
public class SignupStatusResponseJsonConverter : JsonConverter<SignupStatusResponse>
{
    /// <summary>
    /// Returns an instance of <see cref="SignupStatusResponse"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override SignupStatusResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the start token. The object's own keys are one level deeper, and its end token
        // returns here.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted, and the reader must already be on it.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Left at default until the key is seen, so IsSet tells a missing key from an explicit
        // null.
        Option<bool?> isSignedUp = default;
        Option<bool?> hasAlphaAccess = default;

        while (utf8JsonReader.Read())
        {
            // Ends at the matching EndObject; closing tokens of nested values sit deeper and are
            // passed over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Keys nested inside unknown values are at least one level deeper and fail this test,
            // so only top-level keys are matched.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances onto the value token for the case below.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "isSignedUp":
                        // Null is recorded as set-but-null; a string such as "true" or a number
                        // makes GetBoolean throw InvalidOperationException.
                        isSignedUp = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "hasAlphaAccess":
                        hasAlphaAccess = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    // Other keys are ignored. Their values are not skipped, but the depth test
                    // keeps any nested keys out.
                    default:
                        break;
                }
            }
        }

        // Example: {"isSignedUp":true} passes this check and then fails the next one with
        // parameter name hasAlphaAccess.
        if (!isSignedUp.IsSet)
            throw new ArgumentException("Property is required for class SignupStatusResponse.", nameof(isSignedUp));

        if (!hasAlphaAccess.IsSet)
            throw new ArgumentException("Property is required for class SignupStatusResponse.", nameof(hasAlphaAccess));

        // Example: {"isSignedUp":null,"hasAlphaAccess":false} passes both presence checks and
        // throws here.
        if (isSignedUp.IsSet && isSignedUp.Value == null)
            throw new ArgumentNullException(nameof(isSignedUp), "Property is not nullable for class SignupStatusResponse.");

        if (hasAlphaAccess.IsSet && hasAlphaAccess.Value == null)
            throw new ArgumentNullException(nameof(hasAlphaAccess), "Property is not nullable for class SignupStatusResponse.");

        // Both holders are proven set and non-null above, so the unwraps cannot fail.
        return new SignupStatusResponse(isSignedUp.Value!.Value, hasAlphaAccess.Value!.Value);
    }

    /// <summary>
    /// Serializes a <see cref="SignupStatusResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="signupStatusResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, SignupStatusResponse signupStatusResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write supplies the braces; WriteProperties expects an object already open on the writer.
        writer.WriteStartObject();

        WriteProperties(writer, signupStatusResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="SignupStatusResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="signupStatusResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, SignupStatusResponse signupStatusResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both flags are plain bools, so no null checks are needed. Both keys are always written,
        // which satisfies the required checks in Read.
        writer.WriteBoolean("isSignedUp", signupStatusResponse.IsSignedUp);
        writer.WriteBoolean("hasAlphaAccess", signupStatusResponse.HasAlphaAccess);
    }
}
