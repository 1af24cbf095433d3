/*
 * Converts AdminUserView to and from JSON by hand with System.Text.Json. Read walks the tokens of
 * one object and stores each known property in an Option, which records both whether the property
 * appeared and its value. It then checks that the six required fields appeared and are not null
 * before calling the constructor. Write opens an object and hands off to WriteProperties, which
 * always writes the required fields and writes each optional field only when its Option is set.
 * The two static format strings are shared by every instance and are used only when writing, since
 * reading hands dates to JsonSerializer.
 */
using System;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// A custom JSON converter for the <see cref="AdminUserView"/> model.
/// </summary>
public class AdminUserViewJsonConverter : JsonConverter<AdminUserView>
{
    /// <summary>
    /// The format to use to serialize CreatedAt.
    /// </summary>
    public static string CreatedAtFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// The format to use to serialize LastActiveAt.
    /// </summary>
    public static string LastActiveAtFormat { get; set; } = "yyyy'-'MM'-'dd'T'HH':'mm':'ss'.'fffffffK";

    /// <summary>
    /// Returns an instance of <see cref="AdminUserView"/> by deserializing the JSON via the provided <see cref="Utf8JsonReader"/>.
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="JsonException"></exception>
    /// <exception cref="ArgumentException"></exception>
    /// <exception cref="ArgumentNullException"></exception>
    public override AdminUserView Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // Depth of the opening token. The end of this value is the matching end token at this same
        // depth, and the object's own property names sit exactly one level deeper.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // The reader must already be on the opening token when the converter is called. A bare
        // string, number or null here fails with JsonException.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        // Kept so the loop knows whether to look for EndObject or EndArray as the closing token.
        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Each field starts as a default Option whose IsSet is false. This keeps "absent from the
        // JSON" distinct from "present with value null", which both the checks below and the model
        // rely on.
        Option<int?> id = default;
        Option<string?> userName = default;
        Option<string?> email = default;
        Option<DateTimeOffset?> createdAt = default;
        Option<bool?> isBanned = default;
        Option<bool?> hasAlphaAccess = default;
        Option<string?> discordId = default;
        Option<DateTimeOffset?> lastActiveAt = default;
        Option<string?> bio = default;
        Option<string?> avatar = default;

        while (utf8JsonReader.Read())
        {
            // Stops only at the end of the starting object. An EndObject at a deeper level belongs
            // to a nested value and is stepped over.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only property names one level below the start are matched, so names inside nested
            // objects or arrays are ignored. Example: with the object at depth 0, its "id" is read
            // at depth 1, while a name inside an object nested under some other property is at
            // depth 2 and falls through.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Advances from the property name to its value token, which the matching case
                // reads.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "id":
                        // An explicit JSON null becomes a set Option holding null, which the
                        // nullability checks later reject. GetInt32 throws on a non-number token
                        // or on a value outside the int range.
                        id = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "userName":
                        // The null-forgiving operator only affects the compiler. A JSON null still
                        // yields a null string here, and the check further down turns that into
                        // ArgumentNullException.
                        userName = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "email":
                        email = new Option<string?>(utf8JsonReader.GetString()!);
                        break;
                    case "createdAt":
                        // Parsed by JsonSerializer with the caller's options rather than with
                        // CreatedAtFormat, so the write format does not govern reading.
                        createdAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "isBanned":
                        isBanned = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "hasAlphaAccess":
                        hasAlphaAccess = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "discordId":
                        discordId = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "lastActiveAt":
                        // The target type is nullable, so an explicit JSON null is kept as a set
                        // Option holding null and passed on to the model.
                        lastActiveAt = new Option<DateTimeOffset?>(JsonSerializer.Deserialize<DateTimeOffset?>(ref utf8JsonReader, jsonSerializerOptions));
                        break;
                    case "bio":
                        bio = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    case "avatar":
                        avatar = new Option<string?>(utf8JsonReader.GetString());
                        break;
                    default:
                        // Values of unknown properties are not consumed here. The loop steps
                        // through their tokens, and the depth check keeps any names inside them
                        // from matching.
                        break;
                }
            }
        }

        // Presence checks for the required fields. A missing field raises ArgumentException naming
        // the local variable.
        if (!id.IsSet)
            throw new ArgumentException("Property is required for class AdminUserView.", nameof(id));

        if (!userName.IsSet)
            throw new ArgumentException("Property is required for class AdminUserView.", nameof(userName));

        if (!email.IsSet)
            throw new ArgumentException("Property is required for class AdminUserView.", nameof(email));

        if (!createdAt.IsSet)
            throw new ArgumentException("Property is required for class AdminUserView.", nameof(createdAt));

        if (!isBanned.IsSet)
            throw new ArgumentException("Property is required for class AdminUserView.", nameof(isBanned));

        if (!hasAlphaAccess.IsSet)
            throw new ArgumentException("Property is required for class AdminUserView.", nameof(hasAlphaAccess));

        // Runs after all presence checks, so a missing required field gets ArgumentException and
        // one that is present but null gets ArgumentNullException.
        if (id.IsSet && id.Value == null)
            throw new ArgumentNullException(nameof(id), "Property is not nullable for class AdminUserView.");

        if (userName.IsSet && userName.Value == null)
            throw new ArgumentNullException(nameof(userName), "Property is not nullable for class AdminUserView.");

        if (email.IsSet && email.Value == null)
            throw new ArgumentNullException(nameof(email), "Property is not nullable for class AdminUserView.");

        if (createdAt.IsSet && createdAt.Value == null)
            throw new ArgumentNullException(nameof(createdAt), "Property is not nullable for class AdminUserView.");

        if (isBanned.IsSet && isBanned.Value == null)
            throw new ArgumentNullException(nameof(isBanned), "Property is not nullable for class AdminUserView.");

        if (hasAlphaAccess.IsSet && hasAlphaAccess.Value == null)
            throw new ArgumentNullException(nameof(hasAlphaAccess), "Property is not nullable for class AdminUserView.");

        // Required values are unwrapped from their Option, and for value types from the nullable
        // wrapper, since the checks above guarantee they are set and not null. Optional fields are
        // passed as Options so the model keeps whether each one appeared.
        return new AdminUserView(id.Value!.Value, userName.Value!, email.Value!, createdAt.Value!.Value, isBanned.Value!.Value, hasAlphaAccess.Value!.Value, discordId, lastActiveAt, bio, avatar);
    }

    /// <summary>
    /// Serializes a <see cref="AdminUserView"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="adminUserView"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public override void Write(Utf8JsonWriter writer, AdminUserView adminUserView, JsonSerializerOptions jsonSerializerOptions)
    {
        writer.WriteStartObject();

        // WriteProperties writes no braces, so it can also place these properties inside an object
        // that a caller opened itself.
        WriteProperties(writer, adminUserView, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AdminUserView"/>.
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="adminUserView"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, AdminUserView adminUserView, JsonSerializerOptions jsonSerializerOptions)
    {
        // Both string fields are checked before any property is written. A null name or email
        // therefore throws ArgumentNullException after the opening brace but before any property
        // is written.
        if (adminUserView.UserName == null)
            throw new ArgumentNullException(nameof(adminUserView.UserName), "Property is required for class AdminUserView.");

        if (adminUserView.Email == null)
            throw new ArgumentNullException(nameof(adminUserView.Email), "Property is required for class AdminUserView.");

        // The required fields are always written, in this fixed order.
        writer.WriteNumber("id", adminUserView.Id);

        writer.WriteString("userName", adminUserView.UserName);

        writer.WriteString("email", adminUserView.Email);

        // Written as text with the shared static format: seven fractional-second digits followed
        // by the offset from K.
        writer.WriteString("createdAt", adminUserView.CreatedAt.ToString(CreatedAtFormat));

        writer.WriteBoolean("isBanned", adminUserView.IsBanned);

        writer.WriteBoolean("hasAlphaAccess", adminUserView.HasAlphaAccess);

        // Optional fields are omitted when their Option is unset, written as JSON null when set to
        // null, and otherwise written as their value. This mirrors how Read records presence, so
        // absent and null survive a round trip.
        if (adminUserView.DiscordIdOption.IsSet)
        {
            if (adminUserView.DiscordIdOption.Value != null)
                writer.WriteString("discordId", adminUserView.DiscordId);
            else
                writer.WriteNull("discordId");
        }
        if (adminUserView.LastActiveAtOption.IsSet)
        {
            // Unwraps the nullable date and formats it with the shared LastActiveAtFormat.
            if (adminUserView.LastActiveAtOption.Value != null)
                writer.WriteString("lastActiveAt", adminUserView.LastActiveAtOption.Value.Value.ToString(LastActiveAtFormat));
            else
                writer.WriteNull("lastActiveAt");
        }
        if (adminUserView.BioOption.IsSet)
        {
            if (adminUserView.BioOption.Value != null)
                writer.WriteString("bio", adminUserView.Bio);
            else
                writer.WriteNull("bio");
        }
        if (adminUserView.AvatarOption.IsSet)
        {
            if (adminUserView.AvatarOption.Value != null)
                writer.WriteString("avatar", adminUserView.Avatar);
            else
                writer.WriteNull("avatar");
        }
    }
}
