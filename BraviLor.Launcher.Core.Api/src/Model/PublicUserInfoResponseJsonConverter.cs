/*
 * Converts PublicUserInfoResponse to and from JSON, with userGuid and username required and not
 * null, and bio and avatarUrl optional. Read gathers the four known top-level properties into
 * Options. It throws ArgumentException if either required property is missing and
 * ArgumentNullException if either is null, then passes the two optional Options to the constructor
 * unchanged. WriteProperties checks the required pair before writing and always writes them as
 * strings. It writes each optional field only when its Option is set, either as text or as an
 * explicit null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="PublicUserInfoResponse"/> model.
/// </summary>
public class PublicUserInfoResponseJsonConverter : JsonConverter<PublicUserInfoResponse>
{
    /// <summary>
    /// Returns an instance of <see cref="PublicUserInfoResponse"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override PublicUserInfoResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks this object's level; its property names sit one
        // deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already be on the opening token; a scalar or null token is rejected with
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each Option stays unset until its property is met; the IsSet checks after the loop
        // depend on this.
        Option<string?> userGuid = default;
        Option<string?> username = default;
        Option<string?> bio = default;
        Option<string?> avatarUrl = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only this object's own property names pass the depth test: for
            // {"userGuid":"g","username":"u","x":{"username":"v"}} the username read is "u".
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // This steps onto the value; GetString returns null for a JSON null and throws
                // InvalidOperationException for a non-string value.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "userGuid":
                        userGuid = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "username":
                        username = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "bio":
                        bio = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "avatarUrl":
                        avatarUrl = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    // An unrecognised property, for example "email", is read past and dropped.
                    default:
                        break;
                }
            }
        }

        // Both presence checks come before the null checks, so a document lacking userGuid fails
        // on that even if username is null.
        if (!userGuid.IsSet)
            throw new ArgumentException("Property is required for class PublicUserInfoResponse.", nameof(userGuid));

        if (!username.IsSet)
            throw new ArgumentException("Property is required for class PublicUserInfoResponse.", nameof(username));

        // A required property sent as JSON null is set but holds null, and it is rejected here.
        if (userGuid.IsSet && userGuid.Value == null)
            throw new ArgumentNullException(nameof(userGuid), "Property is not nullable for class PublicUserInfoResponse.");

        if (username.IsSet && username.Value == null)
            throw new ArgumentNullException(nameof(username), "Property is not nullable for class PublicUserInfoResponse.");

        // Bio and avatarUrl are passed in as Options, so
        // {"userGuid":"g","username":"u","bio":null} gives a set BioOption holding null and an
        // unset AvatarUrlOption.
        return new PublicUserInfoResponse(userGuid.Value!, username.Value!, bio, avatarUrl);
    }

    /// <summary>
    /// Serializes a <see cref="PublicUserInfoResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="publicUserInfoResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, PublicUserInfoResponse publicUserInfoResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, publicUserInfoResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PublicUserInfoResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="publicUserInfoResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, PublicUserInfoResponse publicUserInfoResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both required values are checked before any property is written, so a null value raises
        // ArgumentNullException without emitting any field.
        if (publicUserInfoResponse.UserGuid == null)
            throw new ArgumentNullException(nameof(publicUserInfoResponse.UserGuid), "Property is required for class PublicUserInfoResponse.");

        if (publicUserInfoResponse.Username == null)
            throw new ArgumentNullException(nameof(publicUserInfoResponse.Username), "Property is required for class PublicUserInfoResponse.");

        // The required properties are always written as strings, userGuid first.
        writer.WriteString("userGuid", publicUserInfoResponse.UserGuid);
        writer.WriteString("username", publicUserInfoResponse.Username);

        // There are three cases: an unset Option omits bio, a set null writes "bio":null, and set
        // text writes the string. For the example read above, output contains "bio":null and no
        // avatarUrl field.
        if (publicUserInfoResponse.BioOption.IsSet)
        {
            if (publicUserInfoResponse.BioOption.Value != null)
                writer.WriteString("bio", publicUserInfoResponse.BioOption.Value);
            else
                writer.WriteNull("bio");
        }

        // AvatarUrl follows the same three cases as bio, and assigning through the AvatarUrl
        // setter always marks its Option set.
        if (publicUserInfoResponse.AvatarUrlOption.IsSet)
        {
            if (publicUserInfoResponse.AvatarUrlOption.Value != null)
                writer.WriteString("avatarUrl", publicUserInfoResponse.AvatarUrlOption.Value);
            else
                writer.WriteNull("avatarUrl");
        }
    }
}
