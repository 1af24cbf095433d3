/*
 * Converts BulkUpdateUserRequest to and from JSON by hand, tracking for each optional flag whether
 * its key was absent, present as null, or present with a value. Read walks the tokens of one
 * object, collects the top-level keys it knows into Option holders, and only then builds the
 * model, throwing when userIds is missing or null. Write wraps WriteProperties in braces; userIds
 * is written every time and each flag only when its Option is set, so a request read in keeps the
 * same absent-or-null shape when written back out.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="BulkUpdateUserRequest"/> model.
/// </summary>
public class BulkUpdateUserRequestJsonConverter : JsonConverter<BulkUpdateUserRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="BulkUpdateUserRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override BulkUpdateUserRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token; keys directly in this object sit one level deeper, and the
        // matching closing token comes back to this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Left at default so that IsSet afterwards tells whether the key appeared at all,
        // separately from whether it held null.
        Option<List<int>?> userIds = default;
        Option<bool?> hasAlphaAccess = default;
        Option<bool?> isBanned = default;

        while (utf8JsonReader.Read())
        {
            // The depth test stops inner closing tokens from ending the loop: in
            // {"x":{},"userIds":[1]} starting at depth 0, the inner } is at depth 1 and is passed
            // over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only top-level keys are matched; keys of nested objects under unknown properties are
            // at a greater depth and go through the loop unread.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances from the key to its value token, which each case below reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "userIds":
                        // Deserialize consumes the whole array and leaves the reader on its
                        // closing bracket for the next loop Read; a JSON null here gives a set
                        // Option holding null.
                        userIds = new Option<List<int>?>(JsonSerializer.Deserialize<List<int>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "hasAlphaAccess":
                        // JSON null is kept as a set, null Option so Write later emits
                        // "hasAlphaAccess": null instead of dropping the key; GetBoolean throws on
                        // any other non-boolean token.
                        hasAlphaAccess = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "isBanned":
                        isBanned = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing key and an explicit null raise different exception types: {} throws
        // ArgumentException, while {"userIds":null} throws ArgumentNullException.
        if (!userIds.IsSet)
            throw new ArgumentException("Property is required for class BulkUpdateUserRequest.", nameof(userIds));

        if (userIds.IsSet && userIds.Value == null)
            throw new ArgumentNullException(nameof(userIds), "Property is not nullable for class BulkUpdateUserRequest.");

        return new BulkUpdateUserRequest(userIds.Value!, hasAlphaAccess, isBanned);
    }

    /// <summary>
    /// Serializes a <see cref="BulkUpdateUserRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="bulkUpdateUserRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, BulkUpdateUserRequest bulkUpdateUserRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, bulkUpdateUserRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="BulkUpdateUserRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="bulkUpdateUserRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, BulkUpdateUserRequest bulkUpdateUserRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        if (bulkUpdateUserRequest.UserIds == null)
            throw new ArgumentNullException(nameof(bulkUpdateUserRequest.UserIds), "Property is required for class BulkUpdateUserRequest.");

        writer.WritePropertyName("userIds");
        JsonSerializer.Serialize(writer, bulkUpdateUserRequest.UserIds, jsonSerializerOptions);

        // Unset flags are left out entirely; set ones are written as true, false or null.
        if (bulkUpdateUserRequest.HasAlphaAccessOption.IsSet)
        {
            if (bulkUpdateUserRequest.HasAlphaAccessOption.Value != null)
                writer.WriteBoolean("hasAlphaAccess", bulkUpdateUserRequest.HasAlphaAccessOption.Value.Value);
            else
                writer.WriteNull("hasAlphaAccess");
        }

        if (bulkUpdateUserRequest.IsBannedOption.IsSet)
        {
            if (bulkUpdateUserRequest.IsBannedOption.Value != null)
                writer.WriteBoolean("isBanned", bulkUpdateUserRequest.IsBannedOption.Value.Value);
            else
                writer.WriteNull("isBanned");
        }
    }
}
