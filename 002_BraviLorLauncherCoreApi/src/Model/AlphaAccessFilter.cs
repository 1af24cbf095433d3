using System;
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
}
