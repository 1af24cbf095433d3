/*
 * Converts a RefreshAuthResult to and from a JSON object with accessToken and refreshToken string
 * members for System.Text.Json. Read walks the tokens from the opening token to its matching
 * close. It picks out the two members found at the top level, ignores all others, and then
 * requires both to be present and non-null before building the result. Write opens an object and
 * passes the work to WriteProperties, which checks both tokens for null before writing either of
 * them.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="RefreshAuthResult"/> model.
/// </summary>
public class RefreshAuthResultJsonConverter : JsonConverter<RefreshAuthResult>
{
    /// <summary>
    /// Returns an instance of <see cref="RefreshAuthResult"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override RefreshAuthResult Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token is the reference point: the matching end token sits at
        // this same depth, and direct members sit exactly one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> accessToken = default;
        Option<string?> refreshToken = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only property names one level below the start belong to this object. In
            // {"x":{"accessToken":"a"}} the inner name is two levels down, so it is skipped.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the property name onto its value so that GetString reads the value.
                // GetString returns null for a JSON null and throws for numbers, booleans or
                // nested objects.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "accessToken":
                        // If a key is repeated, the later value overwrites the earlier one, so the
                        // last occurrence wins.
                        accessToken = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "refreshToken":
                        refreshToken = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    // Unknown members are ignored. If their value is an object or array, the loop
                    // reads through its tokens without matching any of them.
                    default:
                        break;
                }
            }
        }

        // Missing members are checked before null ones. So {"accessToken":null} fails here on the
        // absent refreshToken with ArgumentException, not on the null accessToken.
        if (!accessToken.IsSet)
            throw new ArgumentException("Property is required for class RefreshAuthResult.", nameof(accessToken));

        if (!refreshToken.IsSet)
            throw new ArgumentException("Property is required for class RefreshAuthResult.", nameof(refreshToken));

        // A member that is present as JSON null, as in {"accessToken":null,"refreshToken":"r"},
        // passes the presence checks and throws ArgumentNullException here.
        if (accessToken.IsSet && accessToken.Value == null)
            throw new ArgumentNullException(nameof(accessToken), "Property is not nullable for class RefreshAuthResult.");

        if (refreshToken.IsSet && refreshToken.Value == null)
            throw new ArgumentNullException(nameof(refreshToken), "Property is not nullable for class RefreshAuthResult.");

        // Both values are set and non-null at this point, which the null-forgiving operators rely
        // on.
        return new RefreshAuthResult(accessToken.Value!, refreshToken.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="RefreshAuthResult"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="refreshAuthResult"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, RefreshAuthResult refreshAuthResult, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, refreshAuthResult, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="RefreshAuthResult"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="refreshAuthResult"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, RefreshAuthResult refreshAuthResult, JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties writes no braces, so a caller can place these members inside an object
        // it has opened itself. Both null checks run before either member is written.
        if (refreshAuthResult.AccessToken == null)
            throw new ArgumentNullException(nameof(refreshAuthResult.AccessToken), "Property is required for class RefreshAuthResult.");

        if (refreshAuthResult.RefreshToken == null)
            throw new ArgumentNullException(nameof(refreshAuthResult.RefreshToken), "Property is required for class RefreshAuthResult.");

        writer.WriteString("accessToken", refreshAuthResult.AccessToken);
        writer.WriteString("refreshToken", refreshAuthResult.RefreshToken);
    }
}
