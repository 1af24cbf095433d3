using System;
using System.Data;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using BraviLor.Launcher.Core.Api.Client;
using FileParameter = BraviLor.Launcher.Core.Api.Client.FileParameter;
using OpenAPIDateConverter = BraviLor.Launcher.Core.Api.Client.OpenAPIDateConverter;

namespace BraviLor.Launcher.Core.Api.Model
{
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
            int currentDepth = utf8JsonReader.CurrentDepth;

            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new JsonException();

            JsonTokenType startingTokenType = utf8JsonReader.TokenType;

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
                        case "region":
                            string? regionRawValue = utf8JsonReader.GetString();
                            if (regionRawValue != null)
                                region = new Option<Region?>(RegionValueConverter.FromStringOrDefault(regionRawValue));
                            break;
                        case "joinCode":
                            joinCode = new Option<string>(utf8JsonReader.GetString()!);
                            break;
                        case "levelId":
                            levelId = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "tournamentRounds":
                            tournamentRounds = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "enemiesNgPlusLevel":
                            enemiesNgPlusLevel = new Option<int?>(utf8JsonReader.TokenType == JsonTokenType.Null ? (int?)null : utf8JsonReader.GetInt32());
                            break;
                        case "gourdAllowed":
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
                            string? varEnvironmentRawValue = utf8JsonReader.GetString();
                            if (varEnvironmentRawValue != null)
                                varEnvironment = new Option<ServerEnvironment?>(ServerEnvironmentValueConverter.FromStringOrDefault(varEnvironmentRawValue));
                            break;
                        default:
                            break;
                    }
                }
            }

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
            if (allocatePrivateServerRequest.JoinCode == null)
                throw new ArgumentNullException("JoinCode", "Property is required for class AllocatePrivateServerRequest.");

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

            if (allocatePrivateServerRequest.VarEnvironmentOption.IsSet && allocatePrivateServerRequest.VarEnvironmentOption.Value != null)
            {
                var varEnvironmentRawValue = ServerEnvironmentValueConverter.ToJsonValue(allocatePrivateServerRequest.VarEnvironmentOption.Value!.Value!);
                writer.WriteString("environment", varEnvironmentRawValue);
            }
            if (allocatePrivateServerRequest.VarEnvironmentOption.IsSet && allocatePrivateServerRequest.VarEnvironmentOption.Value == null)
                writer.WriteNull("environment");
        }
    }
}
