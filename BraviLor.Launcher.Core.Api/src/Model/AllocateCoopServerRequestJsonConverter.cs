/*
 * Converts AllocateCoopServerRequest to and from JSON. Read collects "virtualServerId" and
 * "environment" from the direct properties of one object and requires the id to be present and not
 * null. It passes the environment on as an Option so the model knows whether it appeared. The
 * environment travels as a string, mapped by ServerEnvironmentValueConverter in both directions.
 * Write always writes the id and writes the environment only when its Option is set.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="AllocateCoopServerRequest"/> model.
/// </summary>
public class AllocateCoopServerRequestJsonConverter : JsonConverter<AllocateCoopServerRequest>
{
    /// <summary>
    /// Returns an instance of <see cref="AllocateCoopServerRequest"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override AllocateCoopServerRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The closing token is found at this same depth, and the
        // request's own property names are one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must be on the opening token when the converter is called, otherwise
        // JsonException is thrown.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        Option<int?> virtualServerId = default;
        Option<ServerEnvironment?> varEnvironment = default;

        while (utf8JsonReader.Read())
        {
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // The depth check restricts matching to the request's own properties. Names nested
            // inside the values of unknown properties are stepped over.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "virtualServerId":
                        // A JSON null yields a set Option holding null, which is rejected below.
                        // GetInt32 throws on a non-number or on a value outside the int range.
                        virtualServerId = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "environment":
                        // GetString returns null for a JSON null token and throws for a token that
                        // is neither a string nor null.
                        string? environmentRawValue = utf8JsonReader.GetString();
                        // A JSON null environment leaves varEnvironment unset, the same as a
                        // missing property, so Write later omits it instead of writing null.
                        if (environmentRawValue != null)
                            varEnvironment = new Option<ServerEnvironment?>(ServerEnvironmentValueConverter.FromStringOrDefault(environmentRawValue));
                        break;
                    default:
                        break;
                }
            }
        }

        // A missing id raises ArgumentException, while an id present as null raises
        // ArgumentNullException in the next check.
        if (!virtualServerId.IsSet)
            throw new ArgumentException("Property is required for class AllocateCoopServerRequest.", nameof(virtualServerId));

        if (virtualServerId.IsSet && virtualServerId.Value == null)
            throw new ArgumentNullException(nameof(virtualServerId), "Property is not nullable for class AllocateCoopServerRequest.");

        // The id is unwrapped from its Option and its nullable wrapper. The environment Option is
        // passed on as read, so the model keeps whether it appeared.
        return new AllocateCoopServerRequest(virtualServerId.Value!.Value, varEnvironment);
    }

    /// <summary>
    /// Serializes a <see cref="AllocateCoopServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="allocateCoopServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, AllocateCoopServerRequest allocateCoopServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties writes no braces, so it can also add these properties to an object
        // opened by a caller.
        WriteProperties(writer, allocateCoopServerRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AllocateCoopServerRequest"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="allocateCoopServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, AllocateCoopServerRequest allocateCoopServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteNumber("virtualServerId", allocateCoopServerRequest.VirtualServerId);

        // The environment is omitted when its Option is unset and written as null when set to
        // null. Otherwise it is mapped to its JSON string by ServerEnvironmentValueConverter
        // before being written.
        if (allocateCoopServerRequest.VarEnvironmentOption.IsSet)
        {
            if (allocateCoopServerRequest.VarEnvironmentOption.Value != null)
            {
                string? varEnvironmentRawValue = ServerEnvironmentValueConverter.ToJsonValue(allocateCoopServerRequest.VarEnvironmentOption.Value.Value);
                writer.WriteString("environment", varEnvironmentRawValue);
            }
            else
                writer.WriteNull("environment");
        }
    }
}
