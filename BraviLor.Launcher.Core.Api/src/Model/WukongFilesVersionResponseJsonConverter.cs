/*
 * Maps a WukongFilesVersionResponse to and from a JSON object holding two required strings,
 * loaderLink and modLink. Read scans the tokens of one object and keeps each recognised top-level
 * value in an Option. It throws unless both values appeared and neither is null, then builds the
 * instance. Write brackets WriteProperties with object start and end tokens, and WriteProperties
 * checks both values for null before emitting them.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="WukongFilesVersionResponse" />
/// </summary>
public class WukongFilesVersionResponseJsonConverter : JsonConverter<WukongFilesVersionResponse>
{
    /// <summary>
    /// Deserializes json to <see cref="WukongFilesVersionResponse" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override WukongFilesVersionResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {

        // Depth of the opening token: the loop ends on the closing token at this depth and reads
        // only names exactly one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Both Options start unset, which the checks below read as the property never having
        // appeared.
        Option<string> loaderLink = default;
        Option<string> modLink = default;

        while (utf8JsonReader.Read())
        {
            // An inner object's EndObject is at a greater depth, so only this object's own closing
            // token stops the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Nested names such as the loaderLink inside {"x":{"loaderLink":"a"}} are at the wrong
            // depth and are not captured.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves to the value token; GetString returns null for JSON null and throws
                // InvalidOperationException for a non-string token such as a number.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "loaderLink":
                        loaderLink = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "modLink":
                        modLink = new Option<string>(utf8JsonReader.GetString());
                        break;
                    default:
                        break;
                }
            }
        }

        // Absence is checked first and reported as ArgumentException; when both fields are
        // missing, loaderLink is reported.
        if (!loaderLink.IsSet)
            throw new ArgumentException("Property is required for class WukongFilesVersionResponse.", nameof(loaderLink));

        if (!modLink.IsSet)
            throw new ArgumentException("Property is required for class WukongFilesVersionResponse.", nameof(modLink));

        // A field present as explicit JSON null fails here instead, with ArgumentNullException.
        if (loaderLink.IsSet && loaderLink.Value == null)
            throw new ArgumentNullException(nameof(loaderLink), "Property is not nullable for class WukongFilesVersionResponse.");

        if (modLink.IsSet && modLink.Value == null)
            throw new ArgumentNullException(nameof(modLink), "Property is not nullable for class WukongFilesVersionResponse.");

        // Safe to unwrap with the null-forgiving operator, because the checks above ensure both
        // values are set and non-null.
        return new WukongFilesVersionResponse(loaderLink.Value!, modLink.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="WukongFilesVersionResponse" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="wukongFilesVersionResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, WukongFilesVersionResponse wukongFilesVersionResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // WriteProperties adds only the members, so it can be used inside an object that the
        // caller opened.
        writer.WriteStartObject();

        WriteProperties(writer, wukongFilesVersionResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="WukongFilesVersionResponse" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="wukongFilesVersionResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, WukongFilesVersionResponse wukongFilesVersionResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both null checks run before anything is written.
        if (wukongFilesVersionResponse.LoaderLink == null)
            throw new ArgumentNullException(nameof(wukongFilesVersionResponse.LoaderLink), "Property is required for class WukongFilesVersionResponse.");

        if (wukongFilesVersionResponse.ModLink == null)
            throw new ArgumentNullException(nameof(wukongFilesVersionResponse.ModLink), "Property is required for class WukongFilesVersionResponse.");

        // Members go out in a fixed order, loaderLink then modLink.
        writer.WriteString("loaderLink", wukongFilesVersionResponse.LoaderLink);
        writer.WriteString("modLink", wukongFilesVersionResponse.ModLink);
    }
}
