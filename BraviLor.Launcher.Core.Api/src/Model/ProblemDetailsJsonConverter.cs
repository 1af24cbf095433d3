/*
 * Converts ProblemDetails to and from JSON, where every field is optional and nullable. Read
 * collects title, status, detail and errors into Options without any required checks, and the
 * constructor stores them as given. As a result, a field that was missing stays unset, while one
 * sent as null is set to null. The errors array is passed to JsonSerializer with the caller's
 * options, so its elements use whatever converter those options supply for ProblemDetailsError.
 * WriteProperties writes each field only when its Option is set, which keeps the difference
 * between missing and null on output.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="ProblemDetails"/> model.
/// </summary>
public class ProblemDetailsJsonConverter : JsonConverter<ProblemDetails>
{
    /// <summary>
    /// Returns an instance of <see cref="ProblemDetails"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override ProblemDetails Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token marks this object's level; its property names are one
        // deeper, and its closing token returns here.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<string?> title = default;
        Option<int?> status = default;
        Option<string?> detail = default;
        Option<List<ProblemDetailsError>?> errors = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Names inside nested values, including the objects in the errors array, fail this
            // depth test and are ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "title":
                        title = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "status":
                        // A JSON null gives a set Option holding null. Any other value goes
                        // through GetInt32, which throws for a non-number token or for a number
                        // that does not fit an int, such as 4.5 or 3000000000.
                        status = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "detail":
                        detail = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "errors":
                        // The reader is on the array's opening token here. Deserialize consumes
                        // the whole array and leaves the reader on its closing token, so the
                        // loop's next Read moves past it. A JSON null yields a set Option holding
                        // null.
                        errors = new Option<List<ProblemDetailsError>?>(JsonSerializer.Deserialize<List<ProblemDetailsError>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        break;
                }
            }
        }

        // Nothing is validated, so {} yields an instance with all four Options unset.
        return new ProblemDetails(title, status, detail, errors);
    }

    /// <summary>
    /// Serializes a <see cref="ProblemDetails"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="problemDetails"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, ProblemDetails problemDetails, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, problemDetails, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="ProblemDetails"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="problemDetails"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, ProblemDetails problemDetails, JsonSerializerOptions jsonSerializerOptions)
    {
        // If {"title":"Bad","status":400} was read in, only title and status are set, so only
        // those two are written back; detail and errors are omitted rather than written as null.
        if (problemDetails.TitleOption.IsSet)
        {
            if (problemDetails.TitleOption.Value != null)
                writer.WriteString("title", problemDetails.TitleOption.Value);
            else
                writer.WriteNull("title");
        }

        if (problemDetails.StatusOption.IsSet)
        {
            // StatusOption.Value is an int?, so a second .Value is needed to get the int for
            // WriteNumber.
            if (problemDetails.StatusOption.Value != null)
                writer.WriteNumber("status", problemDetails.StatusOption.Value.Value);
            else
                writer.WriteNull("status");
        }

        if (problemDetails.DetailOption.IsSet)
        {
            if (problemDetails.DetailOption.Value != null)
                writer.WriteString("detail", problemDetails.DetailOption.Value);
            else
                writer.WriteNull("detail");
        }

        if (problemDetails.ErrorsOption.IsSet)
        {
            if (problemDetails.ErrorsOption.Value != null)
            {
                // The name is written first so that Serialize writes the array as this property's
                // value, with each element going through the converter the options supply.
                writer.WritePropertyName("errors");
                JsonSerializer.Serialize(writer, problemDetails.ErrorsOption.Value, jsonSerializerOptions);
            }
            else
                writer.WriteNull("errors");
        }
    }
}
