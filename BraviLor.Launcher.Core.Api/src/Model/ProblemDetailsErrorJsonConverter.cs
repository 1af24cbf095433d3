/*
 * Converts ProblemDetailsError to and from JSON, with code required and not null and description
 * optional. Read gathers the two known top-level properties into Options and rejects a code that
 * is missing or null. It hands the description Option to the constructor unchanged, so absent and
 * null stay distinct. WriteProperties mirrors this: code is always written, while description is
 * written only when its Option is set, either as a string or as an explicit null.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="ProblemDetailsError"/> model.
/// </summary>
public class ProblemDetailsErrorJsonConverter : JsonConverter<ProblemDetailsError>
{
    /// <summary>
    /// Returns an instance of <see cref="ProblemDetailsError"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override ProblemDetailsError Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The opening token's depth is the level of this object; its own property names are one
        // deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Both Options stay unset until their property appears, which is what the IsSet check
        // after the loop tests.
        Option<string?> code = default;
        Option<string?> description = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth test keeps only this object's own properties: for
            // {"code":"E1","x":{"code":"E2"}} the result has code "E1".
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // This steps onto the value; GetString returns null for a JSON null and throws
                // InvalidOperationException for a non-string value.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "code":
                        code = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "description":
                        description = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // Only code is validated; description may be missing, null or a string.
        if (!code.IsSet)
            throw new ArgumentException("Property is required for class ProblemDetailsError.", nameof(code));

        if (code.IsSet && code.Value == null)
            throw new ArgumentNullException(nameof(code), "Property is not nullable for class ProblemDetailsError.");

        // Description is passed on as the raw Option, so a document without it gives an unset
        // DescriptionOption, while "description":null gives a set Option holding null.
        return new ProblemDetailsError(code.Value!, description);
    }

    /// <summary>
    /// Serializes a <see cref="ProblemDetailsError"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="problemDetailsError"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, ProblemDetailsError problemDetailsError, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, problemDetailsError, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="ProblemDetailsError"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="problemDetailsError"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, ProblemDetailsError problemDetailsError, JsonSerializerOptions jsonSerializerOptions)
    {
        // Code is checked before anything is written.
        if (problemDetailsError.Code == null)
            throw new ArgumentNullException(nameof(problemDetailsError.Code), "Property is required for class ProblemDetailsError.");

        writer.WriteString("code", problemDetailsError.Code);

        // There are three cases: an unset Option omits the field, a set null writes
        // "description":null, and set text writes the string. Assigning through the Description
        // setter always marks the Option set, even when the value is null.
        if (problemDetailsError.DescriptionOption.IsSet)
        {
            if (problemDetailsError.DescriptionOption.Value != null)
                writer.WriteString("description", problemDetailsError.DescriptionOption.Value);
            else
                writer.WriteNull("description");
        }
    }
}
