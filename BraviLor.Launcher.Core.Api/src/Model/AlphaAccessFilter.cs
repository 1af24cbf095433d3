using System;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace BraviLor.Launcher.Core.Api.Model
{
    /// <summary>
    /// A value converter for type <see cref="AlphaAccessFilter"/>
    /// </summary>
    public static class AlphaAccessFilterValueConverter
    {
        /// <summary>
        /// Converts a string value to a <see cref="AlphaAccessFilter"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static AlphaAccessFilter FromString(string value)
        {
            if (value.Equals("All"))
                return AlphaAccessFilter.All;

            if (value.Equals("Yes"))
                return AlphaAccessFilter.Yes;

            if (value.Equals("No"))
                return AlphaAccessFilter.No;

            throw new NotImplementedException($"Could not convert value to type AlphaAccessFilter: '{value}'");
        }

        /// <summary>
        /// Converts a string value to a <see cref="AlphaAccessFilter"/>
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static AlphaAccessFilter? FromStringOrDefault(string value)
        {
            if (value.Equals("All"))
                return AlphaAccessFilter.All;

            if (value.Equals("Yes"))
                return AlphaAccessFilter.Yes;

            if (value.Equals("No"))
                return AlphaAccessFilter.No;

            return null;
        }

        /// <summary>
        /// Converts a <see cref="AlphaAccessFilter"/> to the json value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToJsonValue(AlphaAccessFilter value)
        {
            if (value == AlphaAccessFilter.All)
                return "All";

            if (value == AlphaAccessFilter.Yes)
                return "Yes";

            if (value == AlphaAccessFilter.No)
                return "No";

            throw new NotImplementedException($"Value could not be handled: '{value}'");
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="AlphaAccessFilter"/>
    /// </summary>
    public class AlphaAccessFilterJsonConverter : JsonConverter<AlphaAccessFilter>
    {
        /// <summary>
        /// Returns a <see cref="AlphaAccessFilter"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override AlphaAccessFilter Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            AlphaAccessFilter? result = rawValue == null
                ? null
                : AlphaAccessFilterValueConverter.FromStringOrDefault(rawValue);

            if(result == null)
                throw new JsonException();

            return (AlphaAccessFilter)result;
        }

        /// <summary>
        /// Writes the <see cref="AlphaAccessFilter"/> as a JSON object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alphaAccessFilter"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, AlphaAccessFilter alphaAccessFilter, JsonSerializerOptions options)
        {
            writer.WriteStringValue(alphaAccessFilter.ToString());
        }
    }

    /// <summary>
    /// A Json converter for type <see cref="AlphaAccessFilter"/>
    /// </summary>
    public class AlphaAccessFilterNullableJsonConverter : JsonConverter<AlphaAccessFilter?>
    {
        /// <summary>
        /// Returns a <see cref="AlphaAccessFilter"/> from the Json object
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="typeToConvert"></param>
        /// <param name="options"></param>
        /// <returns></returns>
        public override AlphaAccessFilter? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
        {
            string? rawValue = reader.GetString();

            AlphaAccessFilter? result = rawValue == null
                ? null
                : AlphaAccessFilterValueConverter.FromStringOrDefault(rawValue);

            if (result == null)
                throw new JsonException();

            return (AlphaAccessFilter)result;
        }

        /// <summary>
        /// Writes the <see cref="AlphaAccessFilter"/> as a JSON object
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="alphaAccessFilter"></param>
        /// <param name="options"></param>
        public override void Write(Utf8JsonWriter writer, AlphaAccessFilter? alphaAccessFilter, JsonSerializerOptions options)
        {
            writer.WriteStringValue(alphaAccessFilter?.ToString() ?? "null");
        }
    }

    /// <summary>
    /// Enter a description of this class
    /// </summary>
    public enum AlphaAccessFilter
    {
        /// <summary>
        /// Enum All for value: all
        /// </summary>
        [EnumMember(Value = "all")]
        All = 1,

        /// <summary>
        /// Enum Yes for value: true
        /// </summary>
        [EnumMember(Value = "true")]
        Yes = 2,

        /// <summary>
        /// Enum No for value: false
        /// </summary>
        [EnumMember(Value = "false")]
        No = 3
    }

    /// <summary>
    /// Enter a description of this class
    /// </summary>
    public enum DiscordIntent
    {
        /// <summary>
        /// Enum Link for value: link
        /// </summary>
        [EnumMember(Value = "link")]
        Link = 1,

        /// <summary>
        /// Enum Login for value: login
        /// </summary>
        [EnumMember(Value = "login")]
        Login = 2
    }

    /// <summary>
    /// Enter a description of this class
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Enum WorldSave for value: worldSave
        /// </summary>
        [EnumMember(Value = "worldSave")]
        WorldSave = 1,

        /// <summary>
        /// Enum PlayerSave for value: playerSave
        /// </summary>
        [EnumMember(Value = "playerSave")]
        PlayerSave = 2
    }

    /// <summary>
    /// Enter a description of this class
    /// </summary>
    public enum Region
    {
        /// <summary>
        /// Enum UsEast for value: us-east
        /// </summary>
        [EnumMember(Value = "us-east")]
        UsEast = 1,

        /// <summary>
        /// Enum EastAsia for value: east-asia
        /// </summary>
        [EnumMember(Value = "east-asia")]
        EastAsia = 2,

        /// <summary>
        /// Enum EuWest for value: eu-west
        /// </summary>
        [EnumMember(Value = "eu-west")]
        EuWest = 3,

        /// <summary>
        /// Enum EastAsiaAccelerated for value: east-asia-accelerated
        /// </summary>
        [EnumMember(Value = "east-asia-accelerated")]
        EastAsiaAccelerated = 4,

        /// <summary>
        /// Enum MiddleEast for value: middle-east
        /// </summary>
        [EnumMember(Value = "middle-east")]
        MiddleEast = 5
    }

    /// <summary>
    /// Enter a description of this class
    /// </summary>
    public enum ServerEnvironment
    {
        /// <summary>
        /// Enum Production for value: production
        /// </summary>
        [EnumMember(Value = "production")]
        Production = 1,

        /// <summary>
        /// Enum Staging for value: staging
        /// </summary>
        [EnumMember(Value = "staging")]
        Staging = 2
    }

    /// <summary>
    /// Enter a description of this class
    /// </summary>
    public enum SortOrder
    {
        /// <summary>
        /// Enum Asc for value: asc
        /// </summary>
        [EnumMember(Value = "asc")]
        Asc = 1,

        /// <summary>
        /// Enum Desc for value: desc
        /// </summary>
        [EnumMember(Value = "desc")]
        Desc = 2
    }

    /// <summary>
    /// Enter a description of this class
    /// </summary>
    public enum UserSortBy
    {
        /// <summary>
        /// Enum Username for value: username
        /// </summary>
        [EnumMember(Value = "username")]
        Username = 1,

        /// <summary>
        /// Enum Email for value: email
        /// </summary>
        [EnumMember(Value = "email")]
        Email = 2,

        /// <summary>
        /// Enum CreatedAt for value: created_at
        /// </summary>
        [EnumMember(Value = "created_at")]
        CreatedAt = 3,

        /// <summary>
        /// Enum LastLoginAt for value: last_login_at
        /// </summary>
        [EnumMember(Value = "last_login_at")]
        LastLoginAt = 4
    }

    /// <summary>
    /// Enter a description of this class
    /// </summary>
    public enum UserStatus
    {
        /// <summary>
        /// Enum All for value: all
        /// </summary>
        [EnumMember(Value = "all")]
        All = 1,

        /// <summary>
        /// Enum Active for value: active
        /// </summary>
        [EnumMember(Value = "active")]
        Active = 2,

        /// <summary>
        /// Enum Banned for value: banned
        /// </summary>
        [EnumMember(Value = "banned")]
        Banned = 3
    }

    /// <summary>
    /// Enter a description of this class
    /// </summary>
    public enum WukongModVariant
    {
        /// <summary>
        /// Enum PvP for value: pvp
        /// </summary>
        [EnumMember(Value = "pvp")]
        PvP = 1,

        /// <summary>
        /// Enum Cooperative for value: cooperative
        /// </summary>
        [EnumMember(Value = "cooperative")]
        Cooperative = 2,

        /// <summary>
        /// Enum Developer for value: developer
        /// </summary>
        [EnumMember(Value = "developer")]
        Developer = 3
    }
}
