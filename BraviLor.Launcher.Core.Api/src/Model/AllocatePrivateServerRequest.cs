/*
 * Defines the AllocatePrivateServerRequest body and a hand-written System.Text.Json converter for
 * it. Nine properties are required, while environment is optional and held in an Option so that
 * "never given", "given as null" and "given a value" stay distinct. The converter's Read collects
 * the direct properties of one object into options and maps region and environment strings through
 * their value converters. It rejects any required property that is missing or null before calling
 * the constructor. WriteProperties writes every required property and writes environment only when
 * its option is set.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using BraviLor.Launcher.Core.Api.Client;
using System.Data;
using FileParameter = BraviLor.Launcher.Core.Api.Client.FileParameter;
using OpenAPIDateConverter = BraviLor.Launcher.Core.Api.Client.OpenAPIDateConverter;

namespace BraviLor.Launcher.Core.Api.Model;

/// <summary>
/// AllocatePrivateServerRequest
/// </summary>
public class AllocatePrivateServerRequest : IValidatableObject
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AllocatePrivateServerRequest" /> class.
    /// </summary>
    /// <param name="region">region (required).</param>
    /// <param name="varEnvironment">varEnvironment.</param>
    /// <param name="joinCode">joinCode (required).</param>
    /// <param name="levelId">levelId (required).</param>
    /// <param name="tournamentRounds">tournamentRounds (required).</param>
    /// <param name="enemiesNgPlusLevel">enemiesNgPlusLevel (required).</param>
    /// <param name="gourdAllowed">gourdAllowed (required).</param>
    /// <param name="consumablesAllowed">consumablesAllowed (required).</param>
    /// <param name="immobilizeAllowed">immobilizeAllowed (required).</param>
    /// <param name="phantomRushAllowed">phantomRushAllowed (required).</param>
    [JsonConstructor]
    public AllocatePrivateServerRequest(Region region, string joinCode, int levelId, int tournamentRounds, int enemiesNgPlusLevel, bool gourdAllowed, bool consumablesAllowed, bool immobilizeAllowed, bool phantomRushAllowed, Option<ServerEnvironment?> varEnvironment = default)
    {
        // Required values are stored as given, with no range or null checks, so a null joinCode is
        // only caught later, when the object is written.
        Region = region;
        JoinCode = joinCode;
        LevelId = levelId;
        TournamentRounds = tournamentRounds;
        EnemiesNgPlusLevel = enemiesNgPlusLevel;
        GourdAllowed = gourdAllowed;
        ConsumablesAllowed = consumablesAllowed;
        ImmobilizeAllowed = immobilizeAllowed;
        PhantomRushAllowed = phantomRushAllowed;
        // The optional parameter defaults to an unset option, so a request built without an
        // environment keeps it unset and WriteProperties leaves the property out.
        VarEnvironmentOption = varEnvironment;
    }

    /// <summary>
    /// Gets or Sets Region
    /// </summary>
    [JsonPropertyName("region")]
    public Region Region { get; set; }

    /// <summary>
    /// Used to track the state of VarEnvironment
    /// </summary>
    [JsonIgnore]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public Option<ServerEnvironment?> VarEnvironmentOption
    {
        // Only the constructor and the VarEnvironment setter replace this option; the setter wraps
        // whatever it is given, null included, in a new option.
        get; private set;
    }

    /// <summary>
    /// Gets or Sets VarEnvironment
    /// </summary>
    [JsonPropertyName("environment")]
    public ServerEnvironment? VarEnvironment { get { return this.VarEnvironmentOption; } set { this.VarEnvironmentOption = new Option<ServerEnvironment?>(value); } }

    /// <summary>
    /// Gets or Sets JoinCode
    /// </summary>
    [JsonPropertyName("joinCode")]
    public string JoinCode { get; set; }

    /// <summary>
    /// Gets or Sets LevelId
    /// </summary>
    [JsonPropertyName("levelId")]
    public int LevelId { get; set; }

    /// <summary>
    /// Gets or Sets TournamentRounds
    /// </summary>
    [JsonPropertyName("tournamentRounds")]
    public int TournamentRounds { get; set; }

    /// <summary>
    /// Gets or Sets EnemiesNgPlusLevel
    /// </summary>
    [JsonPropertyName("enemiesNgPlusLevel")]
    public int EnemiesNgPlusLevel { get; set; }

    /// <summary>
    /// Gets or Sets GourdAllowed
    /// </summary>
    [JsonPropertyName("gourdAllowed")]
    public bool GourdAllowed { get; set; }

    /// <summary>
    /// Gets or Sets ConsumablesAllowed
    /// </summary>
    [JsonPropertyName("consumablesAllowed")]
    public bool ConsumablesAllowed { get; set; }

    /// <summary>
    /// Gets or Sets ImmobilizeAllowed
    /// </summary>
    [JsonPropertyName("immobilizeAllowed")]
    public bool ImmobilizeAllowed { get; set; }

    /// <summary>
    /// Gets or Sets PhantomRushAllowed
    /// </summary>
    [JsonPropertyName("phantomRushAllowed")]
    public bool PhantomRushAllowed { get; set; }

    /// <summary>
    /// Returns the string presentation of the object
    /// </summary>
    /// <returns>String presentation of the object</returns>
    public override string ToString()
    {
        // Lists the fields for debugging, with VarEnvironment last rather than in declaration
        // order; a null environment appends nothing after its label.
        StringBuilder sb = new StringBuilder();
        sb.Append("class AllocatePrivateServerRequest {\n");
        sb.Append("  Region: ").Append(Region).Append("\n");
        sb.Append("  JoinCode: ").Append(JoinCode).Append("\n");
        sb.Append("  LevelId: ").Append(LevelId).Append("\n");
        sb.Append("  TournamentRounds: ").Append(TournamentRounds).Append("\n");
        sb.Append("  EnemiesNgPlusLevel: ").Append(EnemiesNgPlusLevel).Append("\n");
        sb.Append("  GourdAllowed: ").Append(GourdAllowed).Append("\n");
        sb.Append("  ConsumablesAllowed: ").Append(ConsumablesAllowed).Append("\n");
        sb.Append("  ImmobilizeAllowed: ").Append(ImmobilizeAllowed).Append("\n");
        sb.Append("  PhantomRushAllowed: ").Append(PhantomRushAllowed).Append("\n");
        sb.Append("  VarEnvironment: ").Append(VarEnvironment).Append("\n");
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
        // No rules are checked, so validation reports no errors for any instance, even one with a
        // null JoinCode.
        yield break;
    }
}

/// <summary>
/// A Json converter for type <see cref="AllocatePrivateServerRequest"/>
/// </summary>
public class AllocatePrivateServerRequestJsonConverter : JsonConverter<AllocatePrivateServerRequest>
{
    /// <summary>
    /// Deserializes json to <see cref="AllocatePrivateServerRequest"/>
    /// </summary>
    /// <param name="utf8JsonReader"></param>
    /// <param name="typeToConvert"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <returns></returns>
    /// <exception cref="JsonException"></exception>
    public override AllocatePrivateServerRequest Read(ref Utf8JsonReader utf8JsonReader, Type typeToConvert, JsonSerializerOptions jsonSerializerOptions)
    {
        // The depth of the opening token: direct properties are one level deeper, and the matching
        // end token returns to it.
        int currentDepth = utf8JsonReader.CurrentDepth;

        // Anything other than an object or array start, such as a bare string or null, is rejected
        // with JsonException before any token is consumed.
        if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
            throw new JsonException();

        JsonTokenType startingTokenType = utf8JsonReader.TokenType;

        // Every field starts unset. After the loop, unset means the property never appeared, and a
        // set null means it appeared as JSON null; the two produce different exceptions.
        Option<Region?> region = default;
        Option<string> joinCode = default;
        Option<int?> levelId = default;
        Option<int?> tournamentRounds = default;
        Option<int?> enemiesNgPlusLevel = default;
        Option<bool?> gourdAllowed = default;
        Option<bool?> consumablesAllowed = default;
        Option<bool?> immobilizeAllowed = default;
        Option<bool?> phantomRushAllowed = default;
        Option<ServerEnvironment?> varEnvironment = default;

        while (utf8JsonReader.Read())
        {
            // Ends the loop at this object's own closing brace; a nested object's closing brace is
            // at a deeper level and does not stop it.
            if (startingTokenType == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            if (startingTokenType == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && currentDepth == utf8JsonReader.CurrentDepth)
                break;

            // Only names one level below the start are handled, so in {"meta":{"levelId":1}} the
            // inner levelId is skipped. Starting on an array yields no such names, so the first
            // required check, for region, fails.
            if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && currentDepth == utf8JsonReader.CurrentDepth - 1)
            {
                string? propertyName = utf8JsonReader.GetString();
                // Steps from the name to its value. A repeated name overwrites the earlier value,
                // because each case assigns a fresh option.
                utf8JsonReader.Read();

                switch (propertyName)
                {
                    case "region":
                        // A JSON null for region makes GetString return null, so region stays
                        // unset and is reported as missing, not as null.
                        string? regionRawValue = utf8JsonReader.GetString();
                        if (regionRawValue != null)
                            region = new Option<Region?>(RegionValueConverter.FromStringOrDefault(regionRawValue));
                        break;
                    case "joinCode":
                        // The null-forgiving operator does not stop a null: a JSON null is stored
                        // as a set null and rejected by the nullable check further down.
                        joinCode = new Option<string>(utf8JsonReader.GetString()!);
                        break;
                    case "levelId":
                        // Numeric fields store a JSON null as a set null instead of calling
                        // GetInt32, which throws on a null token. A value such as 2147483648 makes
                        // GetInt32 throw FormatException.
                        levelId = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "tournamentRounds":
                        tournamentRounds = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "enemiesNgPlusLevel":
                        enemiesNgPlusLevel = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                        break;
                    case "gourdAllowed":
                        // Boolean fields follow the same pattern. GetBoolean accepts only true or
                        // false tokens, so the string "true" throws InvalidOperationException.
                        gourdAllowed = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "consumablesAllowed":
                        consumablesAllowed = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "immobilizeAllowed":
                        immobilizeAllowed = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "phantomRushAllowed":
                        phantomRushAllowed = new Option<bool?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (bool?)null : utf8JsonReader.GetBoolean());
                        break;
                    case "environment":
                        // As with region, a JSON null leaves environment unset. Since environment
                        // is optional, no check follows, and the unset option goes to the
                        // constructor.
                        string? varEnvironmentRawValue = utf8JsonReader.GetString();
                        if (varEnvironmentRawValue != null)
                            varEnvironment = new Option<ServerEnvironment?>(ServerEnvironmentValueConverter.FromStringOrDefault(varEnvironmentRawValue));
                        break;
                    default:
                        break;
                }
            }
        }

        // Presence is checked for all nine required fields, in constructor order, before any null
        // check. So a body that lacks levelId and has joinCode null reports levelId first.
        if (!region.IsSet)
            throw new ArgumentException("Property is required for class AllocatePrivateServerRequest.", nameof(region));

        if (!joinCode.IsSet)
            throw new ArgumentException("Property is required for class AllocatePrivateServerRequest.", nameof(joinCode));

        if (!levelId.IsSet)
            throw new ArgumentException("Property is required for class AllocatePrivateServerRequest.", nameof(levelId));

        if (!tournamentRounds.IsSet)
            throw new ArgumentException("Property is required for class AllocatePrivateServerRequest.", nameof(tournamentRounds));

        if (!enemiesNgPlusLevel.IsSet)
            throw new ArgumentException("Property is required for class AllocatePrivateServerRequest.", nameof(enemiesNgPlusLevel));

        if (!gourdAllowed.IsSet)
            throw new ArgumentException("Property is required for class AllocatePrivateServerRequest.", nameof(gourdAllowed));

        if (!consumablesAllowed.IsSet)
            throw new ArgumentException("Property is required for class AllocatePrivateServerRequest.", nameof(consumablesAllowed));

        if (!immobilizeAllowed.IsSet)
            throw new ArgumentException("Property is required for class AllocatePrivateServerRequest.", nameof(immobilizeAllowed));

        if (!phantomRushAllowed.IsSet)
            throw new ArgumentException("Property is required for class AllocatePrivateServerRequest.", nameof(phantomRushAllowed));

        // Null checks run only once every presence check has passed; the first null field in the
        // order below determines the exception.
        if (region.IsSet && region.Value == null)
            throw new ArgumentNullException(nameof(region), "Property is not nullable for class AllocatePrivateServerRequest.");

        if (joinCode.IsSet && joinCode.Value == null)
            throw new ArgumentNullException(nameof(joinCode), "Property is not nullable for class AllocatePrivateServerRequest.");

        if (levelId.IsSet && levelId.Value == null)
            throw new ArgumentNullException(nameof(levelId), "Property is not nullable for class AllocatePrivateServerRequest.");

        if (tournamentRounds.IsSet && tournamentRounds.Value == null)
            throw new ArgumentNullException(nameof(tournamentRounds), "Property is not nullable for class AllocatePrivateServerRequest.");

        if (enemiesNgPlusLevel.IsSet && enemiesNgPlusLevel.Value == null)
            throw new ArgumentNullException(nameof(enemiesNgPlusLevel), "Property is not nullable for class AllocatePrivateServerRequest.");

        if (gourdAllowed.IsSet && gourdAllowed.Value == null)
            throw new ArgumentNullException(nameof(gourdAllowed), "Property is not nullable for class AllocatePrivateServerRequest.");

        if (consumablesAllowed.IsSet && consumablesAllowed.Value == null)
            throw new ArgumentNullException(nameof(consumablesAllowed), "Property is not nullable for class AllocatePrivateServerRequest.");

        if (immobilizeAllowed.IsSet && immobilizeAllowed.Value == null)
            throw new ArgumentNullException(nameof(immobilizeAllowed), "Property is not nullable for class AllocatePrivateServerRequest.");

        if (phantomRushAllowed.IsSet && phantomRushAllowed.Value == null)
            throw new ArgumentNullException(nameof(phantomRushAllowed), "Property is not nullable for class AllocatePrivateServerRequest.");

        // Each required value is unwrapped twice, option then nullable, which the checks above
        // make safe. varEnvironment is passed as the option itself, so its state is kept.
        return new AllocatePrivateServerRequest(region.Value!.Value!, joinCode.Value!, levelId.Value!.Value!, tournamentRounds.Value!.Value!, enemiesNgPlusLevel.Value!.Value!, gourdAllowed.Value!.Value!, consumablesAllowed.Value!.Value!, immobilizeAllowed.Value!.Value!, phantomRushAllowed.Value!.Value!, varEnvironment);
    }

    /// <summary>
    /// Serializes a <see cref="AllocatePrivateServerRequest"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="allocatePrivateServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    public override void Write(Utf8JsonWriter writer, AllocatePrivateServerRequest allocatePrivateServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // Write emits the braces and delegates the body, so WriteProperties can add these
        // properties to an object opened elsewhere.
        writer.WriteStartObject();

        WriteProperties(writer, allocatePrivateServerRequest, jsonSerializerOptions);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Serializes the properties of <see cref="AllocatePrivateServerRequest"/>
    /// </summary>
    /// <param name="writer"></param>
    /// <param name="allocatePrivateServerRequest"></param>
    /// <param name="jsonSerializerOptions"></param>
    /// <exception cref="ArgumentNullException"></exception>
    public void WriteProperties(Utf8JsonWriter writer, AllocatePrivateServerRequest allocatePrivateServerRequest, JsonSerializerOptions jsonSerializerOptions)
    {
        // JoinCode is the only reference-type required property, so it is the only one checked,
        // and the check runs before this method writes anything.
        if (allocatePrivateServerRequest.JoinCode == null)
            throw new ArgumentNullException("JoinCode", "Property is required for class AllocatePrivateServerRequest.");

        // Region is written as the string its value converter produces, the same string form that
        // Read maps back through RegionValueConverter.
        var regionRawValue = RegionValueConverter.ToJsonValue(allocatePrivateServerRequest.Region);
        writer.WriteString("region", regionRawValue);
        writer.WriteString("joinCode", allocatePrivateServerRequest.JoinCode);
        writer.WriteNumber("levelId", allocatePrivateServerRequest.LevelId);
        writer.WriteNumber("tournamentRounds", allocatePrivateServerRequest.TournamentRounds);
        writer.WriteNumber("enemiesNgPlusLevel", allocatePrivateServerRequest.EnemiesNgPlusLevel);
        writer.WriteBoolean("gourdAllowed", allocatePrivateServerRequest.GourdAllowed);
        writer.WriteBoolean("consumablesAllowed", allocatePrivateServerRequest.ConsumablesAllowed);
        writer.WriteBoolean("immobilizeAllowed", allocatePrivateServerRequest.ImmobilizeAllowed);
        writer.WriteBoolean("phantomRushAllowed", allocatePrivateServerRequest.PhantomRushAllowed);

        // Three cases: unset writes nothing, set with a value writes its string, and set to null
        // writes "environment": null. A request built with the constructor default leaves the
        // property out entirely.
        if (allocatePrivateServerRequest.VarEnvironmentOption.IsSet && allocatePrivateServerRequest.VarEnvironmentOption.Value != null)
        {
            // The option's Value is a nullable ServerEnvironment, so the second .Value takes the
            // enum out; the enclosing check guarantees it is not null.
            var varEnvironmentRawValue = ServerEnvironmentValueConverter.ToJsonValue(allocatePrivateServerRequest.VarEnvironmentOption.Value!.Value!);
            writer.WriteString("environment", varEnvironmentRawValue);
        }
        // Kept apart from the branch above, so an option that is set but holds null is sent as an
        // explicit JSON null rather than being omitted.
        if (allocatePrivateServerRequest.VarEnvironmentOption.IsSet && allocatePrivateServerRequest.VarEnvironmentOption.Value == null)
            writer.WriteNull("environment");
    }
}
