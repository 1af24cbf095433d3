/*
 * Converts CreateUserRequest to and from JSON by hand, reading the email, username and password
 * string members of one object and writing them back under the same names. Read collects the
 * direct members and rejects any missing or null value before calling the constructor. Write opens
 * an object and leaves the members to WriteProperties.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="CreateUserRequest"/> model.
/// </summary>
public class CreateUserRequestJsonConverter : JsonConverter<CreateUserRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="CreateUserRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override CreateUserRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks the level of this object's closing token, and its
        // own members sit one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Reading must start on the opening token; a string, number or null here gives a
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each value starts unset, so the checks after the loop can tell a key that never appeared
        // from one sent as JSON null.
        Option<string?> email = default;
        Option<string?> username = default;
        Option<string?> password = default;

        while (utf8JsonReader.Read())
        {
            // Stops only at this object's own closing brace, because closing tokens of nested
            // values sit deeper.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // No member name is ever one level below an array start, so for example
            // [{"email":"a"}] leaves every value unset and ends in the ArgumentException for
            // email.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside a nested value, as in {"x":{"email":"a"}}, are at depth 2 rather than 1
            // and are ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name to its value; GetString then gives null for a JSON null and
                // throws InvalidOperationException for a number, boolean, object or array.
                utf8JsonReader.Read();

                // Matching is case-sensitive, so "Email" counts as unknown, and a repeated key
                // keeps its last value. An unknown key's value is not skipped, and the depth tests
                // pass over its inner tokens.
                switch (propertyName)
                {
                    case "email":
                        email = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "username":
                        username = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "password":
                        password = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // All keys are checked for presence before any is checked for null, so input lacking
        // username but with a null email reports username.
        if (!email.IsSet)
            throw new ArgumentException("Property is required for class CreateUserRequest.", nameof(email));

        if (!username.IsSet)
            throw new ArgumentException("Property is required for class CreateUserRequest.", nameof(username));

        if (!password.IsSet)
            throw new ArgumentException("Property is required for class CreateUserRequest.", nameof(password));

        // By this point every value is set, so only an explicit null is rejected.
        if (email.IsSet && email.Value == null)
            throw new ArgumentNullException(nameof(email), "Property is not nullable for class CreateUserRequest.");

        if (username.IsSet && username.Value == null)
            throw new ArgumentNullException(nameof(username), "Property is not nullable for class CreateUserRequest.");

        if (password.IsSet && password.Value == null)
            throw new ArgumentNullException(nameof(password), "Property is not nullable for class CreateUserRequest.");

        return new CreateUserRequest(email.Value!, username.Value!, password.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="CreateUserRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="createUserRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, CreateUserRequest createUserRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties writes the members without braces, so a caller can also use it to put
        // them inside an object it opened itself.
        WriteProperties(writer, createUserRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="CreateUserRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="createUserRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, CreateUserRequest createUserRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // All three nulls are checked before the first WriteString, so a failure adds no member to
        // the output.
        if (createUserRequest.Email == null)
            throw new ArgumentNullException(nameof(createUserRequest.Email), "Property is required for class CreateUserRequest.");

        if (createUserRequest.Username == null)
            throw new ArgumentNullException(nameof(createUserRequest.Username), "Property is required for class CreateUserRequest.");

        if (createUserRequest.Password == null)
            throw new ArgumentNullException(nameof(createUserRequest.Password), "Property is required for class CreateUserRequest.");

        // These names match the ones Read looks for, so output from Write reads back into an equal
        // request.
        writer.WriteString("email", createUserRequest.Email);
        writer.WriteString("username", createUserRequest.Username);
        writer.WriteString("password", createUserRequest.Password);
    }
}
