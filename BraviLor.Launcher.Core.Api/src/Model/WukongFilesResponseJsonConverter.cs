/*
 * Reads and writes a WukongFilesResponse as a JSON object with four string members, all of them
 * required. Read walks the tokens of one object, keeps each recognised top-level value in an
 * Option, and throws unless all four were present and non-null. It then passes the unwrapped
 * strings to the constructor. Write wraps WriteProperties in object start and end tokens, and
 * WriteProperties refuses to emit anything if any of the four properties is null.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;
namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A Json converter for type <see cref="WukongFilesResponse" />
/// </summary>
public class WukongFilesResponseJsonConverter : JsonConverter<WukongFilesResponse>
{
    /// <summary>
    /// Deserializes json to <see cref="WukongFilesResponse" />
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    public override WukongFilesResponse Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {

        // Captured before reading further, so the loop can match the closing token of this object
        // and pick out its direct members by depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Any other starting token, such as a string, is rejected with JsonException before any
        // field is read.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each Option starts unset; only a matching property in the input sets it, even when the
        // value given is null.
        Option<string> loaderVersion = default;
        Option<string> loaderLink = default;
        Option<string> modVersion = default;
        Option<string> modLink = default;

        while (utf8JsonReader.Read())
        {
            // Nested objects also end in EndObject, but at a greater depth, so only the start's
            // own closing token ends the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // When the start is an array, member objects open one level down and their names sit
            // two levels below the start, so no field is captured and the presence checks then
            // throw.
            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // For {"modLink":"a","meta":{"loaderLink":"b"}} only modLink is taken; the inner
            // loaderLink is one level too deep.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances to the value token; GetString then returns null for JSON null and
                // throws InvalidOperationException for a number, boolean, object or array.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    // A repeated name keeps its last value, because each match overwrites the
                    // variable.
                    case "loaderVersion":
                        loaderVersion = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "loaderLink":
                        loaderLink = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "modVersion":
                        modVersion = new Option<string>(utf8JsonReader.GetString());
                        break;
                    case "modLink":
                        modLink = new Option<string>(utf8JsonReader.GetString());
                        break;
                    // Unrecognised members are skipped; if their value is nested, the loop keeps
                    // reading through it without capturing anything.
                    default:
                        break;
                }
            }
        }

        // Missing fields are checked in declaration order and throw ArgumentException, so with
        // both loaderVersion and modLink absent only loaderVersion is reported.
        if (!loaderVersion.IsSet)
            throw new ArgumentException("Property is required for class WukongFilesResponse.", nameof(loaderVersion));

        if (!loaderLink.IsSet)
            throw new ArgumentException("Property is required for class WukongFilesResponse.", nameof(loaderLink));

        if (!modVersion.IsSet)
            throw new ArgumentException("Property is required for class WukongFilesResponse.", nameof(modVersion));

        if (!modLink.IsSet)
            throw new ArgumentException("Property is required for class WukongFilesResponse.", nameof(modLink));

        // Separately from absence, an explicit JSON null for any of the four fields throws
        // ArgumentNullException.
        if (loaderVersion.IsSet && loaderVersion.Value == null)
            throw new ArgumentNullException(nameof(loaderVersion), "Property is not nullable for class WukongFilesResponse.");

        if (loaderLink.IsSet && loaderLink.Value == null)
            throw new ArgumentNullException(nameof(loaderLink), "Property is not nullable for class WukongFilesResponse.");

        if (modVersion.IsSet && modVersion.Value == null)
            throw new ArgumentNullException(nameof(modVersion), "Property is not nullable for class WukongFilesResponse.");

        if (modLink.IsSet && modLink.Value == null)
            throw new ArgumentNullException(nameof(modLink), "Property is not nullable for class WukongFilesResponse.");

        // The null-forgiving operators rely on the checks above, which guarantee every value is
        // set and non-null here.
        return new WukongFilesResponse(loaderVersion.Value!, loaderLink.Value!, modVersion.Value!, modLink.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="WukongFilesResponse" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="wukongFilesResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, WukongFilesResponse wukongFilesResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write emits a whole object, while WriteProperties writes only the members, for use
        // inside an object the caller has already started.
        writer.WriteStartObject();

        WriteProperties(writer, wukongFilesResponse, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes a <see cref="WukongFilesResponse" />
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="wukongFilesResponse"></param>
    /// <param name="jsonSerializerOptions"></param>
    public void WriteProperties(Utf8JsonWriter writer, WukongFilesResponse wukongFilesResponse, JsonSerializerOptions jsonSerializerOptions)
    {
        // Every null check runs before any member is written, so a null field throws
        // ArgumentNullException with nothing from WriteProperties in the output.
        if (wukongFilesResponse.LoaderVersion == null)
            throw new ArgumentNullException(nameof(wukongFilesResponse.LoaderVersion), "Property is required for class WukongFilesResponse.");

        if (wukongFilesResponse.LoaderLink == null)
            throw new ArgumentNullException(nameof(wukongFilesResponse.LoaderLink), "Property is required for class WukongFilesResponse.");

        if (wukongFilesResponse.ModVersion == null)
            throw new ArgumentNullException(nameof(wukongFilesResponse.ModVersion), "Property is required for class WukongFilesResponse.");

        if (wukongFilesResponse.ModLink == null)
            throw new ArgumentNullException(nameof(wukongFilesResponse.ModLink), "Property is required for class WukongFilesResponse.");

        // Members are written in a fixed order and always as strings, since all four were checked
        // non-null above.
        writer.WriteString("loaderVersion", wukongFilesResponse.LoaderVersion);
        writer.WriteString("loaderLink", wukongFilesResponse.LoaderLink);
        writer.WriteString("modVersion", wukongFilesResponse.ModVersion);
        writer.WriteString("modLink", wukongFilesResponse.ModLink);
    }
}
