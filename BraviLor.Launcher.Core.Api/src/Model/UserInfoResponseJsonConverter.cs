/*
 * Converts between a JSON object and a UserInfoResponse by stepping through Utf8JsonReader tokens
 * and writing with Utf8JsonWriter directly. Read gathers each known top-level property into an
 * Option, so it can tell a property that never appeared from one given as JSON null. It then
 * requires userGuid, email and username to be present and non-null before calling the constructor.
 * Write opens an object and hands off to WriteProperties, which checks the same three values and
 * writes the optional ones only when their Option is set.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="UserInfoResponse" />
/// </summary>
public class UserInfoResponseJsonConverter : JsonConverter<UserInfoResponse>
{
    /// <summary>
    /// Deserializes json to <see cref="UserInfoResponse" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override UserInfoResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {

        // Depth of the opening token: this object's property names sit one level deeper, and its
        // closing token comes back to this depth, which is how the loop ignores nested content.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already be on the opening token; a bare string or number fails here with
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // The checks below treat a default Option as not set, so a property that never appears
        // stays distinct from one read as null.
        Option<string> userGuid = default;
        Option<string> email = default;
        Option<string> username = default;
        Option<string> discordId = default;
        Option<string> bio = default;
        Option<string> avatarUrl = default;

        while (utf8JsonReader.Read())
        {
            // Stops only at the EndObject matching the start; an inner object closes at a deeper
            // level and does not end the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names exactly one level below the start are taken, so for
            // {"bio":"x","extra":{"email":"y"}} the nested email is skipped and email stays unset.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the name to its value token for GetString; a JSON null gives null,
                // while a number or other non-string token makes GetString throw
                // InvalidOperationException.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    // If a name appears twice, the later value overwrites the earlier one.
                    case "userGuid":
                        userGuid = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "email":
                        email = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "username":
                        username = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "discordId":
                        discordId = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "bio":
                        bio = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "avatarUrl":
                        avatarUrl = new Option<string>(utf8JsonReader.GetString());
                        break;
                    // Unknown names are ignored; if their value is an object or array, the outer
                    // loop steps through its tokens and the depth test keeps them from being
                    // captured.
                    default:
                        break;
                }
            }
        }

        // All presence checks run before any null check, so a payload missing userGuid and holding
        // "email": null reports userGuid first.
        if (!userGuid.IsSet)
            throw new ArgumentException("Property is required for class UserInfoResponse.", nameof(userGuid));

        if (!email.IsSet)
            throw new ArgumentException("Property is required for class UserInfoResponse.", nameof(email));

        if (!username.IsSet)
            throw new ArgumentException("Property is required for class UserInfoResponse.", nameof(username));

        // A required field present as JSON null is rejected with ArgumentNullException, unlike a
        // missing one, which gets ArgumentException.
        if (userGuid.IsSet && userGuid.Value == null)
            throw new ArgumentNullException(nameof(userGuid), "Property is not nullable for class UserInfoResponse.");

        if (email.IsSet && email.Value == null)
            throw new ArgumentNullException(nameof(email), "Property is not nullable for class UserInfoResponse.");

        if (username.IsSet && username.Value == null)
            throw new ArgumentNullException(nameof(username), "Property is not nullable for class UserInfoResponse.");

        // The optional fields are passed as Options rather than values, so the instance keeps
        // whether each was absent or null and WriteProperties can reproduce that.
        return new UserInfoResponse(userGuid.Value!, email.Value!, username.Value!, discordId, bio, avatarUrl);
    }

    /// <summary>
    /// Serializes a <see cref="UserInfoResponse" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="userInfoResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, UserInfoResponse userInfoResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write yields a complete object; WriteProperties alone writes only the members, for a
        // caller that has already opened an object.
        writer.WriteStartObject();

        WriteProperties(writer, userInfoResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="UserInfoResponse" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="userInfoResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, UserInfoResponse userInfoResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // All three required checks run before the first property is written.
        if (userInfoResponse.UserGuid == null)
            throw new ArgumentNullException(nameof(userInfoResponse.UserGuid), "Property is required for class UserInfoResponse.");

        if (userInfoResponse.Email == null)
            throw new ArgumentNullException(nameof(userInfoResponse.Email), "Property is required for class UserInfoResponse.");

        if (userInfoResponse.Username == null)
            throw new ArgumentNullException(nameof(userInfoResponse.Username), "Property is required for class UserInfoResponse.");

        writer.WriteString("userGuid", userInfoResponse.UserGuid);
        writer.WriteString("email", userInfoResponse.Email);
        writer.WriteString("username", userInfoResponse.Username);

        // Each optional field has three outcomes: unset is left out entirely, set to null is
        // written as "discordId": null, and otherwise it is written as a string; bio and avatarUrl
        // below follow the same pattern.
        if (userInfoResponse.DiscordIdOption.IsSet)
            if (userInfoResponse.DiscordIdOption.Value != null)
                writer.WriteString("discordId", userInfoResponse.DiscordId);
            else
                writer.WriteNull("discordId");

        if (userInfoResponse.BioOption.IsSet)
            if (userInfoResponse.BioOption.Value != null)
                writer.WriteString("bio", userInfoResponse.Bio);
            else
                writer.WriteNull("bio");

        if (userInfoResponse.AvatarUrlOption.IsSet)
            if (userInfoResponse.AvatarUrlOption.Value != null)
                writer.WriteString("avatarUrl", userInfoResponse.AvatarUrl);
            else
                writer.WriteNull("avatarUrl");
    }
}
