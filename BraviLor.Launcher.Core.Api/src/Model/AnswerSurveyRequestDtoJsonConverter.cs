/*
 * Converts AnswerSurveyRequestDto to and from a JSON object whose single field, answers, is a map
 * from string keys to string values. Read scans the top-level properties, deserializes the map and
 * refuses a missing or null map. Write wraps WriteProperties in an object.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="AnswerSurveyRequestDto"/> model.
/// </summary>
public class AnswerSurveyRequestDtoJsonConverter : JsonConverter<AnswerSurveyRequestDto>
{
    /// <summary>
    /// Returns an instance of <see cref="AnswerSurveyRequestDto"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override AnswerSurveyRequestDto Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Reading starts on the opening token. Its depth marks where the loop stops, and that
        // depth plus one is where this object's property names are found.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<Dictionary<string, string>?> answers = default;

        while (utf8JsonReader.Read())
        {
            // Stops only at this object's own closing brace; closing braces of nested objects sit
            // deeper and are passed over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "answers":
                        // The map is read with the caller's options; for {"answers":{"q1":"yes"}}
                        // the result holds one entry, q1 mapped to yes.
                        answers = new Option<Dictionary<string, string>?>(JsonSerializer.Deserialize<Dictionary<string, string>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    default:
                        // Any other property name is ignored, and the loop reads past its value's
                        // tokens.
                        break;
                }
            }
        }

        // An absent answers field raises ArgumentException, while an explicit null passes this
        // check and is caught as ArgumentNullException below.
        if (!answers.IsSet)
            throw new ArgumentException("Property is required for class AnswerSurveyRequestDto.", nameof(answers));

        if (answers.IsSet && answers.Value == null)
            throw new ArgumentNullException(nameof(answers), "Property is not nullable for class AnswerSurveyRequestDto.");

        // An empty object {} for answers passes both checks and yields an empty map.
        return new AnswerSurveyRequestDto(answers.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="AnswerSurveyRequestDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="answerSurveyRequestDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, AnswerSurveyRequestDto answerSurveyRequestDto, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        WriteProperties(writer, answerSurveyRequestDto, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AnswerSurveyRequestDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="answerSurveyRequestDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, AnswerSurveyRequestDto answerSurveyRequestDto, JsonSerializerOptions jsonSerializerOptions)
    {
        // The null check comes first, so a null map throws before its property name is written.
        if (answerSurveyRequestDto.Answers == null)
            throw new ArgumentNullException(nameof(answerSurveyRequestDto.Answers), "Property is required for class AnswerSurveyRequestDto.");

        writer.WritePropertyName("answers");
        // Serializing with the caller's options writes the map as a nested JSON object of its
        // key-value pairs.
        JsonSerializer.Serialize(writer, answerSurveyRequestDto.Answers, jsonSerializerOptions);
    }
}
