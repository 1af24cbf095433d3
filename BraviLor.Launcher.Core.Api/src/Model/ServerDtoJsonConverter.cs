/*
 * Reads and writes ServerDto JSON by hand with System.Text.Json. Read walks the tokens of one
 * object and captures the five known properties at that object's own level into Option holders. It
 * then rejects any that are absent or null before calling the constructor. Write opens an object
 * and hands off to WriteProperties, which checks the reference properties for null before writing
 * anything and passes owner and members to JsonSerializer with the same options. Region travels as
 * a string in both directions through RegionValueConverter.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="ServerDto"/> model.
/// </summary>
public class ServerDtoJsonConverter : JsonConverter<ServerDto>
{
    /// <summary>
    /// Returns an instance of <see cref="ServerDto"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override ServerDto Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The object's own property names sit one level deeper, and
        // its closing token comes back to this depth.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already be on the value's start token; a scalar or null here is rejected
        // with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each holder stays at its default until its key is seen, so IsSet later separates a key
        // that never appeared from one that appeared with null.
        Option<int?> id = default;
        Option<string?> name = default;
        Option<Region?> region = default;
        Option<MemberDto?> owner = default;
        Option<List<MemberDto>?> members = default;

        while (utf8JsonReader.Read())
        {
            // Stops at the matching end token. Nested objects close at deeper levels and do not
            // end the loop.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names exactly one level below the start are this object's properties. For a
            // top-level object at depth 0, "id" reads at depth 1, while a name inside an unknown
            // nested object reads at depth 2 and is ignored.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Moves from the property name onto its value token, which the cases below read.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // JSON null is kept as a set-but-null value so the null check below can
                        // report it; any other non-number token makes GetInt32 throw.
                        id = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "name":
                        name = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "region":
                        // A JSON null gives a null string here, so region stays unset and fails
                        // the required check rather than the null check. A null result from the
                        // converter leaves region set to null, which the null check catches.
                        string? regionRawValue = utf8JsonReader.GetString();
                        if (regionRawValue != null)
                            region = new Option<Region?>(RegionValueConverter.FromStringOrDefault(regionRawValue));
                        break;
                    case "owner":
                        // Deserialize consumes the whole nested value and leaves the reader on its
                        // last token, so the loop resumes after it.
                        owner = new Option<MemberDto?>(JsonSerializer.Deserialize<MemberDto>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "members":
                        members = new Option<List<MemberDto>?>(JsonSerializer.Deserialize<List<MemberDto>>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    // Unknown keys are not skipped. The loop walks their nested tokens, but the
                    // depth test filters them out.
                    default:
                        break;
                }
            }
        }

        // All presence checks run before any null check, so input with a null id and no name
        // reports name as missing.
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class ServerDto.", nameof(id));

        if (!name.IsSet)
            throw new ArgumentException("Property is required for class ServerDto.", nameof(name));

        if (!region.IsSet)
            throw new ArgumentException("Property is required for class ServerDto.", nameof(region));

        if (!owner.IsSet)
            throw new ArgumentException("Property is required for class ServerDto.", nameof(owner));

        if (!members.IsSet)
            throw new ArgumentException("Property is required for class ServerDto.", nameof(members));

        // IsSet is always true by this point; these checks throw ArgumentNullException for keys
        // sent as JSON null.
        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class ServerDto.");

        if (name.IsSet && name.Value == null)
            throw new ArgumentNullException(nameof(name), "Property is not nullable for class ServerDto.");

        if (region.IsSet && region.Value == null)
            throw new ArgumentNullException(nameof(region), "Property is not nullable for class ServerDto.");

        if (owner.IsSet && owner.Value == null)
            throw new ArgumentNullException(nameof(owner), "Property is not nullable for class ServerDto.");

        if (members.IsSet && members.Value == null)
            throw new ArgumentNullException(nameof(members), "Property is not nullable for class ServerDto.");

        // The checks above guarantee every holder is set and non-null, so the null-forgiving
        // unwraps cannot fail.
        return new ServerDto(id.Value!.Value, name.Value!, region.Value!.Value, owner.Value!, members.Value!);
    }

    /// <summary>
    /// Serializes a <see cref="ServerDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="serverDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, ServerDto serverDto, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write supplies the braces; WriteProperties only emits name/value pairs into an object
        // already open on the writer.
        writer.WriteStartObject();

        WriteProperties(writer, serverDto, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="ServerDto"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="serverDto"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, ServerDto serverDto, JsonSerializerOptions jsonSerializerOptions)
    {
        // Id and Region are value types and cannot be null. The three reference properties are
        // checked before any property is written.
        if (serverDto.Name == null)
            throw new ArgumentNullException(nameof(serverDto.Name), "Property is required for class ServerDto.");

        if (serverDto.Owner == null)
            throw new ArgumentNullException(nameof(serverDto.Owner), "Property is required for class ServerDto.");

        if (serverDto.Members == null)
            throw new ArgumentNullException(nameof(serverDto.Members), "Property is required for class ServerDto.");

        writer.WriteNumber("id", serverDto.Id);
        writer.WriteString("name", serverDto.Name);
        // Region is written as a string, which matches the GetString path in Read.
        string regionRawValue = RegionValueConverter.ToJsonValue(serverDto.Region);
        writer.WriteString("region", regionRawValue);
        writer.WritePropertyName("owner");
        // The same options are passed on, so whichever converter they resolve for MemberDto and
        // its list is used.
        JsonSerializer.Serialize(writer, serverDto.Owner, jsonSerializerOptions);
        writer.WritePropertyName("members");
        JsonSerializer.Serialize(writer, serverDto.Members, jsonSerializerOptions);
    }
}
