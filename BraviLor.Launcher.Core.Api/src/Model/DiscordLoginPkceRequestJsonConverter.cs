/*
 * Converts DiscordLoginPkceRequest to and from JSON by hand, with two required string members
 * named code and codeVerifier. Read scans the current object's direct members into optional
 * holders, then checks that both were present and non-null before building the request. Write
 * emits the braces and calls WriteProperties, which validates both values before writing either.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="DiscordLoginPkceRequest"/> model.
/// </summary>
public class DiscordLoginPkceRequestJsonConverter : JsonConverter<DiscordLoginPkceRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="DiscordLoginPkceRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override DiscordLoginPkceRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Saved so the loop can recognise this object's own end token at the same depth and its
        // members one level below.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Only an object or array start is accepted as the first token; anything else gives a
        // JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Both holders begin unset, so a key that never appears can be reported apart from one
        // whose value is JSON null.
        Option<string?> code = default;
        Option<string?> codeVerifier = default;

        while (utf8JsonReader.Read())
        {
            // Break on the closing brace at the starting depth only; nested objects close at
            // greater depths.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // For an array start no member names appear at the tested depth, so for example
            // [{"code":"a","codeVerifier":"b"}] ends with code reported missing.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only depth 1 names relative to a depth 0 start count, so keys inside a nested value
            // such as {"x":{"code":"a"}} are ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves onto the value token. GetString yields null for JSON null and throws
                // InvalidOperationException for non-string tokens.
                utf8JsonReader.Read();

                // Keys match case-sensitively, so "CodeVerifier" is ignored. The last occurrence
                // of a repeated key wins, and unknown keys fall through to default.
                switch (propertyName)
                {
                    case "code":
                        code = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "codeVerifier":
                        codeVerifier = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for both keys before nulls, so {"code":null} reports codeVerifier as
        // missing, not code as null.
        if (!code.IsSet)
            throw new ArgumentException("Property is required for class DiscordLoginPkceRequest.", nameof(code));

        if (!codeVerifier.IsSet)
            throw new ArgumentException("Property is required for class DiscordLoginPkceRequest.", nameof(codeVerifier));

        // Both values are known to be set by now, so these lines only catch explicit nulls.
        if (code.IsSet && code.Value == null)
            throw new ArgumentNullException(nameof(code), "Property is not nullable for class DiscordLoginPkceRequest.");

        if (codeVerifier.IsSet && codeVerifier.Value == null)
            throw new ArgumentNullException(nameof(codeVerifier), "Property is not nullable for class DiscordLoginPkceRequest.");

        // The values passed here are never null after the checks above.
        return new DiscordLoginPkceRequest(code.Value!, codeVerifier.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="DiscordLoginPkceRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="discordLoginPkceRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, DiscordLoginPkceRequest discordLoginPkceRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties adds only the members, which lets it also fill an object a caller has
        // already started.
        WriteProperties(writer, discordLoginPkceRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="DiscordLoginPkceRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="discordLoginPkceRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, DiscordLoginPkceRequest discordLoginPkceRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both properties are validated before either is written, so a null CodeVerifier leaves no
        // code member behind.
        if (discordLoginPkceRequest.Code == null)
            throw new ArgumentNullException(nameof(discordLoginPkceRequest.Code), "Property is required for class DiscordLoginPkceRequest.");

        if (discordLoginPkceRequest.CodeVerifier == null)
            throw new ArgumentNullException(nameof(discordLoginPkceRequest.CodeVerifier), "Property is required for class DiscordLoginPkceRequest.");

        // Key names match those Read expects, including the camel-case codeVerifier, so the output
        // reads back.
        writer.WriteString("code", discordLoginPkceRequest.Code);
        writer.WriteString("codeVerifier", discordLoginPkceRequest.CodeVerifier);
    }
}
