/*
 * Converts PaginatedResponseOfAdminUserView to and from a JSON object with four required
 * properties: items, an array of AdminUserView, and the integers page, limit and totalCount. Read
 * hands items to JsonSerializer with the same options, so each element goes through whatever
 * converter those options resolve, and reads the integers directly from the reader. Presence of
 * all four is checked first, then nullness, and only then is the response built. Write mirrors
 * this, serializing items through JsonSerializer and writing the integers as JSON numbers inside
 * braces supplied around WriteProperties.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="PaginatedResponseOfAdminUserView"/> model.
/// </summary>
public class PaginatedResponseOfAdminUserViewJsonConverter : JsonConverter<PaginatedResponseOfAdminUserView>
{
    /// <summary>
    /// Returns an instance of <see cref="PaginatedResponseOfAdminUserView"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override PaginatedResponseOfAdminUserView Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. Top-level keys are one deeper, and the end test matches only
        // a closing token back at this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // All four use Option of a nullable type so a JSON null can be recorded and rejected with
        // a specific error instead of failing during the read.
        Option<List<AdminUserView>?> items = default;
        Option<int?> page = default;
        Option<int?> limit = default;
        Option<int?> totalCount = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only keys directly inside the page object are considered; keys of the AdminUserView
            // elements never reach this test because the items call consumes them.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "items":
                        // Deserialize consumes the whole array and leaves the reader on its
                        // closing bracket at depth currentDepth + 1, so the loop neither sees the
                        // element properties nor mistakes that bracket for the end of the page
                        // object. A JSON null here yields a null list, caught below, and a
                        // non-array value throws JsonException.
                        items = new Option<List<AdminUserView>?>(JsonSerializer.Deserialize<List<AdminUserView>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "page":
                        // GetInt32 throws FormatException for numbers outside the Int32 range or
                        // with a fraction, such as 3000000000 or 2.5, and
                        // InvalidOperationException for non-number tokens.
                        page = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "limit":
                        limit = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "totalCount":
                        totalCount = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence of all four is checked before nullness of any; e.g.
        // {"items":null,"page":1,"limit":20} fails on the missing totalCount, not on the null
        // items.
        if (!items.IsSet)
            throw new ArgumentException("Property is required for class PaginatedResponseOfAdminUserView.", nameof(items));

        if (!page.IsSet)
            throw new ArgumentException("Property is required for class PaginatedResponseOfAdminUserView.", nameof(page));

        if (!limit.IsSet)
            throw new ArgumentException("Property is required for class PaginatedResponseOfAdminUserView.", nameof(limit));

        if (!totalCount.IsSet)
            throw new ArgumentException("Property is required for class PaginatedResponseOfAdminUserView.", nameof(totalCount));

        if (items.IsSet && items.Value == null)
            throw new ArgumentNullException(nameof(items), "Property is not nullable for class PaginatedResponseOfAdminUserView.");

        if (page.IsSet && page.Value == null)
            throw new ArgumentNullException(nameof(page), "Property is not nullable for class PaginatedResponseOfAdminUserView.");

        if (limit.IsSet && limit.Value == null)
            throw new ArgumentNullException(nameof(limit), "Property is not nullable for class PaginatedResponseOfAdminUserView.");

        if (totalCount.IsSet && totalCount.Value == null)
            throw new ArgumentNullException(nameof(totalCount), "Property is not nullable for class PaginatedResponseOfAdminUserView.");

        // The integers are taken as sent: 0 or negative values pass, and totalCount is not
        // compared with the number of items.
        return new PaginatedResponseOfAdminUserView(items.Value!, page.Value!.Value, limit.Value!.Value, totalCount.Value!.Value);
    }

    /// <summary>
    /// Serializes a <see cref="PaginatedResponseOfAdminUserView"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="paginatedResponseOfAdminUserView"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, PaginatedResponseOfAdminUserView paginatedResponseOfAdminUserView, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, paginatedResponseOfAdminUserView, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="PaginatedResponseOfAdminUserView"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="paginatedResponseOfAdminUserView"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, PaginatedResponseOfAdminUserView paginatedResponseOfAdminUserView, JsonSerializerOptions jsonSerializerOptions)
    {
        // Items is the only reference-type property, so it is the only one that needs a null check
        // before writing.
        if (paginatedResponseOfAdminUserView.Items == null)
            throw new ArgumentNullException(nameof(paginatedResponseOfAdminUserView.Items), "Property is required for class PaginatedResponseOfAdminUserView.");

        writer.WritePropertyName("items");
        // The list is written through the same options, so each AdminUserView uses whatever
        // converter they resolve; an empty list is written as [].
        JsonSerializer.Serialize(writer, paginatedResponseOfAdminUserView.Items, jsonSerializerOptions);
        // Written as JSON numbers under literal keys; e.g. Page 2, Limit 20 and TotalCount 45
        // produce "page":2,"limit":20,"totalCount":45.
        writer.WriteNumber("page", paginatedResponseOfAdminUserView.Page);
        writer.WriteNumber("limit", paginatedResponseOfAdminUserView.Limit);
        writer.WriteNumber("totalCount", paginatedResponseOfAdminUserView.TotalCount);
    }
}
