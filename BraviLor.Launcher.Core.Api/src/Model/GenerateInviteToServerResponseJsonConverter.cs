/*
 * Maps GenerateInviteToServerResponse to and from JSON of the form {"inviteCode":"..."}. Read
 * records the depth of its starting token and walks forward until the matching end token. It takes
 * the value of an "inviteCode" property found one level deeper, then checks that the value is
 * present and not null before calling the constructor. Write emits the enclosing braces and hands
 * the single property to WriteProperties, which throws ArgumentNullException for a null code
 * instead of writing anything.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="GenerateInviteToServerResponse"/> model.
/// </summary>
public class GenerateInviteToServerResponseJsonConverter : JsonConverter<GenerateInviteToServerResponse>
{
    /// <summary>
    /// Returns an instance of <see cref="GenerateInviteToServerResponse"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override GenerateInviteToServerResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> inviteCode = default;

        while (utf8JsonReader.Read())
        {
            // The depth match keeps the closing brace of a nested object value from ending the
            // scan early; only the brace at the starting depth does.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // After this Read the reader sits on the value. For an unknown property whose
                // value is an object or array, later passes of the loop walk through it without
                // acting, since its inner names lie deeper than one level.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "inviteCode":
                        // If the property appears twice, the later value replaces the earlier one;
                        // a non-string value such as 42 makes GetString throw
                        // InvalidOperationException.
                        inviteCode = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        if (!inviteCode.IsSet)
            throw new ArgumentException("Property is required for class GenerateInviteToServerResponse.", nameof(inviteCode));

        // Reached only when the property was present, so a JSON null here becomes
        // ArgumentNullException rather than an invite code of null.
        if (inviteCode.IsSet && inviteCode.Value == null)
            throw new ArgumentNullException(nameof(inviteCode), "Property is not nullable for class GenerateInviteToServerResponse.");

        // The null-forgiving operator rests on the two checks above.
        return new GenerateInviteToServerResponse(inviteCode.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="GenerateInviteToServerResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="generateInviteToServerResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, GenerateInviteToServerResponse generateInviteToServerResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, generateInviteToServerResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="GenerateInviteToServerResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="generateInviteToServerResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, GenerateInviteToServerResponse generateInviteToServerResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        if (generateInviteToServerResponse.InviteCode == null)
            throw new ArgumentNullException(nameof(generateInviteToServerResponse.InviteCode), "Property is required for class GenerateInviteToServerResponse.");

        // Uses the literal name "inviteCode", matching the JsonPropertyName on the model, whatever
        // naming policy the options carry.
        writer.WriteString("inviteCode", generateInviteToServerResponse.InviteCode);
    }
}
