/*
 * Maps an AuthResult to and from a JSON object with four required fields: two token strings, a
 * user Guid and a username. Read collects the top-level fields into Options and rejects an object
 * that lacks any of them or carries a null for any of them. Only then does it build the result.
 * Write emits all four fields as JSON strings through WriteProperties, after checking the three
 * string fields for null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="AuthResult"/> model.
/// </summary>
public class AuthResultJsonConverter : JsonConverter<AuthResult>
{
    /// <summary>
    /// Returns an instance of <see cref="AuthResult"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override AuthResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> accessToken = default;
        Option<string?> refreshToken = default;
        // The Guid is held as Guid? so that a JSON null can be recorded as present-but-null, like
        // the string fields, instead of failing inside GetGuid.
        Option<Guid?> userGuid = default;
        Option<string?> username = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the starting token belong to this object; deeper names
            // and all value tokens fall through to the next Read.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps onto the property's value; each case below reads that single token, since
                // all four fields are scalars.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "accessToken":
                        accessToken = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "refreshToken":
                        refreshToken = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "userGuid":
                        // The null token is checked first because GetGuid only reads string
                        // tokens; a string that is not a valid Guid makes GetGuid throw
                        // FormatException.
                        userGuid = new Option<Guid?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (Guid?)null : utf8JsonReader.GetGuid());
                        break;
                    case "username":
                        username = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    // Extra fields are ignored, and a repeated field keeps its last value.
                    default:
                        break;
                }
            }
        }

        // The four presence checks run in field order before the null checks, so
        // {"accessToken":null} reports the missing refreshToken first rather than the null
        // accessToken.
        if (!accessToken.IsSet)
            throw new ArgumentException("Property is required for class AuthResult.", nameof(accessToken));

        if (!refreshToken.IsSet)
            throw new ArgumentException("Property is required for class AuthResult.", nameof(refreshToken));

        if (!userGuid.IsSet)
            throw new ArgumentException("Property is required for class AuthResult.", nameof(userGuid));

        if (!username.IsSet)
            throw new ArgumentException("Property is required for class AuthResult.", nameof(username));

        // Fields sent as an explicit JSON null, including userGuid, end here with
        // ArgumentNullException instead of reaching the constructor.
        if (accessToken.IsSet && accessToken.Value == null)
            throw new ArgumentNullException(nameof(accessToken), "Property is not nullable for class AuthResult.");

        if (refreshToken.IsSet && refreshToken.Value == null)
            throw new ArgumentNullException(nameof(refreshToken), "Property is not nullable for class AuthResult.");

        if (userGuid.IsSet && userGuid.Value == null)
            throw new ArgumentNullException(nameof(userGuid), "Property is not nullable for class AuthResult.");

        if (username.IsSet && username.Value == null)
            throw new ArgumentNullException(nameof(username), "Property is not nullable for class AuthResult.");

        // userGuid.Value!.Value unwraps the nullable Guid, proven non-null above, into the Guid
        // the constructor takes.
        return new AuthResult(accessToken.Value!, refreshToken.Value!, userGuid.Value!.Value, username.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="AuthResult"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="authResult"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, AuthResult authResult, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write frames the object, and the body lives in WriteProperties, so the same four fields
        // can be emitted into an object that a caller has already opened.
        writer.WriteStartObject();

        WriteProperties(writer, authResult, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AuthResult"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="authResult"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, AuthResult authResult, JsonSerializerOptions jsonSerializerOptions)
    {
        // Only the three string fields are checked, because UserGuid is a value type and has no
        // null state.
        if (authResult.AccessToken == null)
            throw new ArgumentNullException(nameof(authResult.AccessToken), "Property is required for class AuthResult.");

        if (authResult.RefreshToken == null)
            throw new ArgumentNullException(nameof(authResult.RefreshToken), "Property is required for class AuthResult.");

        if (authResult.Username == null)
            throw new ArgumentNullException(nameof(authResult.Username), "Property is required for class AuthResult.");

        writer.WriteString("accessToken", authResult.AccessToken);
        writer.WriteString("refreshToken", authResult.RefreshToken);
        // The Guid is written as a JSON string, which is the token GetGuid expects when Read
        // parses it back.
        writer.WriteString("userGuid", authResult.UserGuid);
        writer.WriteString("username", authResult.Username);
    }
}
