/*
 * Carries the details of an allocated server: an address string, a port, the assigned player
 * names, two version strings and a string-to-string annotation map. It also maps that data to and
 * from JSON. Read walks the tokens of one JSON object and stores each known property in an Option
 * wrapper. It then demands that all six properties are present and non-null before it calls the
 * constructor. Write emits the braces and hands the body to WriteProperties, which rejects null
 * reference properties and writes the fields in a fixed order. Validate adds no rules, so the
 * converter's checks are the only ones applied here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;
using FileParameter = BraviLor.Launcher.Core.Api.Client.FileParameter;
using OpenAPIDateConverter = BraviLor.Launcher.Core.Api.Client.OpenAPIDateConverter;

namespace BraviLor.Launcher.Core.Api.Model
{
    /// <summary>
    /// AllocateServerDto
    /// </summary>
    public class AllocateServerDto : IValidatableObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AllocateServerDto" /> class.
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="port"></param>
        /// <param name="assignedPlayers"></param>
        /// <param name="modVersion"></param>
        /// <param name="loaderVersion"></param>
        /// <param name="annotations"></param>
        [JsonConstructor]
        public AllocateServerDto(string ip, int port, List<string> assignedPlayers, string modVersion, string loaderVersion, Dictionary<string, string> annotations)
        {
            // Arguments are stored as given with no null checks, so a caller building this
            // directly can leave reference properties null; WriteProperties will then throw when
            // it serializes the object.
            Ip = ip;
            Port = port;
            AssignedPlayers = assignedPlayers;
            ModVersion = modVersion;
            LoaderVersion = loaderVersion;
            Annotations = annotations;
        }

        /// <summary>
        /// Gets or Sets Ip
        /// </summary>
        [JsonPropertyName("ip")]
        public string Ip { get; set; }

        /// <summary>
        /// Gets or Sets Port
        /// </summary>
        [JsonPropertyName("port")]
        public int Port { get; set; }

        /// <summary>
        /// Gets or Sets AssignedPlayers
        /// </summary>
        [JsonPropertyName("assignedPlayers")]
        public List<string> AssignedPlayers { get; set; }

        /// <summary>
        /// Gets or Sets ModVersion
        /// </summary>
        [JsonPropertyName("modVersion")]
        public string ModVersion { get; set; }

        /// <summary>
        /// Gets or Sets LoaderVersion
        /// </summary>
        [JsonPropertyName("loaderVersion")]
        public string LoaderVersion { get; set; }

        /// <summary>
        /// Gets or Sets Annotations
        /// </summary>
        [JsonPropertyName("annotations")]
        public Dictionary<string, string> Annotations { get; set; }

        /// <summary>
        /// Returns the string presentation of the object
        /// </summary>
        /// <returns>String presentation of the object</returns>
        public override string ToString()
        {
            // The list and dictionary are appended through their own ToString, which for List and
            // Dictionary prints the type name rather than the elements.
            StringBuilder sb = new StringBuilder();
            sb.Append("class AllocateServerDto {\n");
            sb.Append("  Ip: ").Append(Ip).Append("\n");
            sb.Append("  Port: ").Append(Port).Append("\n");
            sb.Append("  AssignedPlayers: ").Append(AssignedPlayers).Append("\n");
            sb.Append("  ModVersion: ").Append(ModVersion).Append("\n");
            sb.Append("  LoaderVersion: ").Append(LoaderVersion).Append("\n");
            sb.Append("  Annotations: ").Append(Annotations).Append("\n");
            sb.Append("}\n");
            return sb.ToString();
        }

        /// <summary>
        /// To validate all properties of the instance
        /// </summary>
        /// <param name="validationContext">Validation context</param>
        /// <returns>Validation Result</returns>
        IEnumerable<ValidationResult> IValidatableObject.Validate(ValidationContext validationContext)
        {
            // The iterator yields nothing, so validation of this type always reports success.
            yield break;
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="AllocateServerDto" />
    /// </summary>
    public class AllocateServerDtoJsonConverter : JsonConverter<AllocateServerDto>
    {
        /// <summary>
        /// Deserializes json to <see cref="AllocateServerDto" />
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public override AllocateServerDto Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
        {
            // The depth of the opening token is the reference point: only an end token at this
            // same depth ends the loop, and only property names one level deeper belong to this
            // object.
            int currentDepth = utf8JsonReader.CurrentDepth;

            // An array start is accepted here, but an array holds no property names one level
            // below it, so nothing is collected and the required-property checks throw.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

            // Each slot stays at its default until its property is read, and IsSet is what the
            // checks after the loop use to tell a missing property from one that was present as
            // JSON null.
            Option<string> ip = default;
            // The slot is nullable so that an explicit JSON null can be recorded and rejected with
            // ArgumentNullException later, instead of GetInt32 failing on a null token.
            Option<int?> port = default;
            Option<List<string>> assignedPlayers = default;
            Option<string> modVersion = default;
            Option<string> loaderVersion = default;
            Option<Dictionary<string, string>> annotations = default;

            while (utf8JsonReader.Read())
            {
                // Nested objects also produce EndObject tokens, but at a deeper depth, so they do
                // not stop the loop early.
                if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Property names inside nested values sit deeper and fail this test, so fields of
                // the same name inside an annotation map or an unknown object are never mistaken
                // for top-level ones.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
                {
                    string? propertyName = utf8JsonReader.GetString();
                    // Moves from the property name onto its value token, which each case below
                    // reads.
                    utf8JsonReader.Read();

                    switch (propertyName)
                    {
                        case "ip":
                            // For a JSON null token GetString returns null, and the ! only quiets
                            // the compiler, so the null is caught by the check further down; a
                            // non-string token makes GetString throw.
                            ip = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "port":
                            // For example, "port": 7777 stores 7777, while "port": null stores a
                            // null that the later null check turns into ArgumentNullException.
                            port = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "assignedPlayers":
                            // Deserialize consumes the whole array and leaves the reader on its
                            // closing bracket, so the loop's next Read lands on the following
                            // property; a JSON null yields a null list.
                            assignedPlayers = new Option<List<string>>(JsonSerializer.Deserialize<List<string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        case "modVersion":
                            modVersion = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "loaderVersion":
                            loaderVersion = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "annotations":
                            // Consumed the same way as the player list, so the map's own keys
                            // never reach the property-name test above.
                            annotations = new Option<Dictionary<string, string>>(JsonSerializer.Deserialize<Dictionary<string, string>>(ref utf8JsonReader, jsonSerializerOptions));
                            break;
                        // The reader is not skipped past an unknown value, so the loop walks
                        // through any object or array it holds; its inner tokens fail the depth
                        // tests and are ignored.
                        default:
                            break;
                    }
                }
            }

            // Every presence check runs before any null check, so a missing property raises
            // ArgumentException (not JsonException) even if another property is also null.
            if (!ip.IsSet)
                throw new ArgumentException("Property is required for class AllocateServerDto.", nameof(ip));

            if (!port.IsSet)
                throw new ArgumentException("Property is required for class AllocateServerDto.", nameof(port));

            if (!assignedPlayers.IsSet)
                throw new ArgumentException("Property is required for class AllocateServerDto.", nameof(assignedPlayers));

            if (!modVersion.IsSet)
                throw new ArgumentException("Property is required for class AllocateServerDto.", nameof(modVersion));

            if (!loaderVersion.IsSet)
                throw new ArgumentException("Property is required for class AllocateServerDto.", nameof(loaderVersion));

            if (!annotations.IsSet)
                throw new ArgumentException("Property is required for class AllocateServerDto.", nameof(annotations));

            // Presence alone is not enough: a property sent as JSON null is rejected here.
            if (ip.IsSet && ip.Value == null)
                throw new ArgumentNullException(nameof(ip), "Property is not nullable for class AllocateServerDto.");

            if (port.IsSet && port.Value == null)
                throw new ArgumentNullException(nameof(port), "Property is not nullable for class AllocateServerDto.");

            if (assignedPlayers.IsSet && assignedPlayers.Value == null)
                throw new ArgumentNullException(nameof(assignedPlayers), "Property is not nullable for class AllocateServerDto.");

            if (modVersion.IsSet && modVersion.Value == null)
                throw new ArgumentNullException(nameof(modVersion), "Property is not nullable for class AllocateServerDto.");

            if (loaderVersion.IsSet && loaderVersion.Value == null)
                throw new ArgumentNullException(nameof(loaderVersion), "Property is not nullable for class AllocateServerDto.");

            if (annotations.IsSet && annotations.Value == null)
                throw new ArgumentNullException(nameof(annotations), "Property is not nullable for class AllocateServerDto.");

            // Both levels of the port are unwrapped: the Option, then the nullable int that the
            // null check above has already shown to hold a value.
            return new AllocateServerDto(ip.Value!, port.Value!.Value!, assignedPlayers.Value!, modVersion.Value!, loaderVersion.Value!, annotations.Value!);
        }

        /// <summary>
        /// Serializes a <see cref="AllocateServerDto" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="allocateServerDto"></param>
        /// <param name="jsonSerializerOptions"></param>
        public override void Write(Utf8JsonWriter writer, AllocateServerDto allocateServerDto, JsonSerializerOptions jsonSerializerOptions)
        {
            writer.WriteStartObject();

            // The property writing is split out, so callers that already opened an object can add
            // these fields to it through WriteProperties.
            WriteProperties(writer, allocateServerDto, jsonSerializerOptions);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Serializes the properties of <see cref="AllocateServerDto" />
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="allocateServerDto"></param>
        /// <param name="jsonSerializerOptions"></param>
        /// <exception cref="ArgumentNullException"></exception>
        public void WriteProperties(Utf8JsonWriter writer, AllocateServerDto allocateServerDto, JsonSerializerOptions jsonSerializerOptions)
        {
            // Port is an int and cannot be null, so it is the only property not checked; all
            // checks finish before anything is written, so a null leaves no partial properties in
            // the writer.
            if (allocateServerDto.Ip == null)
                throw new ArgumentNullException("Ip", "Property is required for class AllocateServerDto.");

            if (allocateServerDto.AssignedPlayers == null)
                throw new ArgumentNullException("AssignedPlayers", "Property is required for class AllocateServerDto.");

            if (allocateServerDto.ModVersion == null)
                throw new ArgumentNullException("ModVersion", "Property is required for class AllocateServerDto.");

            if (allocateServerDto.LoaderVersion == null)
                throw new ArgumentNullException("LoaderVersion", "Property is required for class AllocateServerDto.");

            if (allocateServerDto.Annotations == null)
                throw new ArgumentNullException("Annotations", "Property is required for class AllocateServerDto.");

            // The names written match the cases in Read, so output from Write reads back into an
            // equal set of values.
            writer.WriteString("ip", allocateServerDto.Ip);
            writer.WriteNumber("port", allocateServerDto.Port);
            writer.WritePropertyName("assignedPlayers");
            // The collections go through JsonSerializer with the caller's options, so any
            // converters or naming settings in those options apply to them.
            JsonSerializer.Serialize(writer, allocateServerDto.AssignedPlayers, jsonSerializerOptions);
            writer.WriteString("modVersion", allocateServerDto.ModVersion);
            writer.WriteString("loaderVersion", allocateServerDto.LoaderVersion);
            writer.WritePropertyName("annotations");
            JsonSerializer.Serialize(writer, allocateServerDto.Annotations, jsonSerializerOptions);
        }
    }
}
