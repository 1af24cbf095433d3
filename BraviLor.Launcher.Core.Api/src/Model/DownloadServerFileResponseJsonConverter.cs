/*
 * Converts a DownloadServerFileResponse to and from a JSON object with one required string
 * property, "downloadUrl". Read scans the tokens of the object it starts on and records the
 * property's value when it appears directly inside that object. After the scan it throws if the
 * value never appeared or was null, and only then constructs the response. Write wraps
 * WriteProperties in an object start and end, and WriteProperties rejects a null URL before
 * writing it.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="DownloadServerFileResponse"/> model.
/// </summary>
public class DownloadServerFileResponseJsonConverter : JsonConverter<DownloadServerFileResponse>
{
    /// <summary>
    /// Returns an instance of <see cref="DownloadServerFileResponse"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override DownloadServerFileResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Holds a value only once the property has been read; the checks after the loop use this
        // to tell a missing property from one given as null.
        Option<string?> downloadUrl = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // When the reader starts on an array, the loop stops at the matching end of that
            // array. Array items are not properties at the next depth, so no value is found and
            // the missing-property exception follows.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "downloadUrl":
                        downloadUrl = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // The checks run in this order so that {} reports a missing property while
        // {"downloadUrl":null} reports a null one.
        if (!downloadUrl.IsSet)
            throw new ArgumentException("Property is required for class DownloadServerFileResponse.", nameof(downloadUrl));

        if (downloadUrl.IsSet && downloadUrl.Value == null)
            throw new ArgumentNullException(nameof(downloadUrl), "Property is not nullable for class DownloadServerFileResponse.");

        return new DownloadServerFileResponse(downloadUrl.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="DownloadServerFileResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="downloadServerFileResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, DownloadServerFileResponse downloadServerFileResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // Property output is delegated so the same writing logic serves both a full object here
        // and callers that supply their own braces.
        WriteProperties(writer, downloadServerFileResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="DownloadServerFileResponse"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="downloadServerFileResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, DownloadServerFileResponse downloadServerFileResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        if (downloadServerFileResponse.DownloadUrl == null)
            throw new ArgumentNullException(nameof(downloadServerFileResponse.DownloadUrl), "Property is required for class DownloadServerFileResponse.");

        // Writes the pair "downloadUrl":"<value>" with the writer's escaping; the options argument
        // plays no part in it.
        writer.WriteString("downloadUrl", downloadServerFileResponse.DownloadUrl);
    }
}
