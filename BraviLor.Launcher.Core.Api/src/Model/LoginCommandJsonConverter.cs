/*
 * Converts LoginCommand to and from a JSON object with two required strings, email and password.
 * Read collects both from the top level of the object it starts on. It then validates in two
 * passes, first presence for both and then non-null for both, and constructs the command only when
 * all four checks pass. On the way out, WriteProperties checks both values before writing either,
 * and Write supplies the surrounding braces.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="LoginCommand"/> model.
/// </summary>
public class LoginCommandJsonConverter : JsonConverter<LoginCommand>
{
    /// <summary>
    /// Returns an instance of <see cref="LoginCommand"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override LoginCommand Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token; the matching close is at this depth and the command's own
        // properties are one deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Both start unset; each becomes set only when its key appears at the top level, even if
        // the value is null.
        Option<string?> email = default;
        Option<string?> password = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Keys inside nested values are one or more levels deeper and are passed over.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves to the value. GetString gives null for JSON null and throws
                // InvalidOperationException for any non-string token.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "email":
                        email = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "password":
                        password = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // Every presence check runs before any null check, so {"email":null} reports the missing
        // password rather than the null email.
        if (!email.IsSet)
            throw new ArgumentException("Property is required for class LoginCommand.", nameof(email));

        if (!password.IsSet)
            throw new ArgumentException("Property is required for class LoginCommand.", nameof(password));

        if (email.IsSet && email.Value == null)
            throw new ArgumentNullException(nameof(email), "Property is not nullable for class LoginCommand.");

        if (password.IsSet && password.Value == null)
            throw new ArgumentNullException(nameof(password), "Property is not nullable for class LoginCommand.");

        // The null-forgiving operators are backed by the checks above, which leave both values
        // non-null here.
        return new LoginCommand(email.Value!, password.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="LoginCommand"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="loginCommand"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, LoginCommand loginCommand, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, loginCommand, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="LoginCommand"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="loginCommand"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, LoginCommand loginCommand, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both properties are checked before either is written, so a null Password stops the
        // method before any key is written by it.
        if (loginCommand.Email == null)
            throw new ArgumentNullException(nameof(loginCommand.Email), "Property is required for class LoginCommand.");

        if (loginCommand.Password == null)
            throw new ArgumentNullException(nameof(loginCommand.Password), "Property is required for class LoginCommand.");

        // The keys are written literally, not through any naming policy in jsonSerializerOptions.
        writer.WriteString("email", loginCommand.Email);
        writer.WriteString("password", loginCommand.Password);
    }
}
