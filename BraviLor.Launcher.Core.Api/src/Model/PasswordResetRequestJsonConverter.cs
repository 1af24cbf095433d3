/*
 * Converts PasswordResetRequest to and from JSON with System.Text.Json, treating email, token and
 * newPassword as required strings that may not be null. Read walks the tokens of one object and
 * collects each known top-level property into an Option, so a missing property can be told apart
 * from an explicit null. It then rejects a missing property with ArgumentException and a null one
 * with ArgumentNullException before calling the constructor. Write opens an object and delegates
 * to WriteProperties, which checks the same three values and writes them as strings in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="PasswordResetRequest"/> model.
/// </summary>
public class PasswordResetRequestJsonConverter : JsonConverter<PasswordResetRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="PasswordResetRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override PasswordResetRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks this object's level: its own property names sit one
        // level deeper, and its closing token returns to this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already be on the opening token; any other token, such as a bare string
        // or null, is rejected with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each Option keeps its default state until its property is met, and the IsSet checks
        // after the loop rely on that.
        Option<string?> email = default;
        Option<string?> token = default;
        Option<string?> newPassword = default;

        while (utf8JsonReader.Read())
        {
            // Only the closing token at the starting depth ends the loop; closing tokens of nested
            // values come at deeper depths and are passed over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test skips property names inside nested values. For
            // {"email":"a","x":{"token":"b"}} the object is at depth 0, email at 1 and the nested
            // token at 2, so only email is captured.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // This moves from the name to its value so that GetString reads the value;
                // GetString returns null for a JSON null and throws InvalidOperationException for
                // numbers, booleans, objects or arrays.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "email":
                        email = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "token":
                        token = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "newPassword":
                        newPassword = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // All three presence checks run before any null check, so {"token":null} fails on the
        // missing email first rather than on the null token.
        if (!email.IsSet)
            throw new ArgumentException("Property is required for class PasswordResetRequest.", nameof(email));

        if (!token.IsSet)
            throw new ArgumentException("Property is required for class PasswordResetRequest.", nameof(token));

        if (!newPassword.IsSet)
            throw new ArgumentException("Property is required for class PasswordResetRequest.", nameof(newPassword));

        // A property sent as JSON null is set but holds null, and it is rejected here.
        if (email.IsSet && email.Value == null)
            throw new ArgumentNullException(nameof(email), "Property is not nullable for class PasswordResetRequest.");

        if (token.IsSet && token.Value == null)
            throw new ArgumentNullException(nameof(token), "Property is not nullable for class PasswordResetRequest.");

        if (newPassword.IsSet && newPassword.Value == null)
            throw new ArgumentNullException(nameof(newPassword), "Property is not nullable for class PasswordResetRequest.");

        // All three values are known to be non-null at this point, which the null-forgiving
        // operators rely on.
        return new PasswordResetRequest(email.Value!, token.Value!, newPassword.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="PasswordResetRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="passwordResetRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, PasswordResetRequest passwordResetRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, passwordResetRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PasswordResetRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="passwordResetRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, PasswordResetRequest passwordResetRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // All three checks run before any property is written, so a null value raises
        // ArgumentNullException without emitting any field.
        if (passwordResetRequest.Email == null)
            throw new ArgumentNullException(nameof(passwordResetRequest.Email), "Property is required for class PasswordResetRequest.");

        if (passwordResetRequest.Token == null)
            throw new ArgumentNullException(nameof(passwordResetRequest.Token), "Property is required for class PasswordResetRequest.");

        if (passwordResetRequest.NewPassword == null)
            throw new ArgumentNullException(nameof(passwordResetRequest.NewPassword), "Property is required for class PasswordResetRequest.");

        // Each property is written as a JSON string, in the order email, token, newPassword.
        writer.WriteString("email", passwordResetRequest.Email);
        writer.WriteString("token", passwordResetRequest.Token);
        writer.WriteString("newPassword", passwordResetRequest.NewPassword);
    }
}
