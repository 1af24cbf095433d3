/*
 * Helpers turn values into request text, choose media types, and read JSON back, all as static
 * members with no shared mutable state. ParameterToString produces parameter text, recursing into
 * collections and sending model enums through their value converters; UrlEncode can escape that
 * text afterwards. SelectHeaderContentType relies on IsJsonMime to prefer a JSON type. The
 * TryDeserialize overloads report any failure as false instead of throwing. GetDiscriminator scans
 * only an object's direct properties for a named marker.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Net.Http.Headers;
using System.Text.Json;

namespace BraviLor.Launcher.Core.Api.Client
{
    /// <summary>
    /// Utility functions used for serialization and deserialization.
    /// </summary>
    public static partial class ClientUtils
    {
        /// <summary>
        /// The BaseAddress of the ApiClient
        /// </summary>
        public const string BASE_ADDRESS = "http://localhost:7080";

        /// <summary>
        /// The host address of the ApiClient
        /// </summary>
        public const string HOST = "localhost";

        /// <summary>
        /// The scheme of the ApiClient
        /// </summary>
        public const string SCHEME = "http";

        /// <summary>
        /// The context path of the ApiClient
        /// </summary>
        public const string CONTEXT_PATH = "";

        /// <summary>
        /// Defines ISO8601_DATETIME_FORMAT
        /// </summary>
        public const string ISO8601_DATETIME_FORMAT = "o";
        /// <summary>
        /// Attempts to deserialize input string to a concrete type without throwing exception.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="json">Input json string</param>
        /// <param name="options">JsonSerializerOptions</param>
        /// <param name="result">Concrete type of the model</param>
        /// <returns>Returns bool to indicate whether deserialization succeeded</returns>
        public static bool TryDeserialize<T>(string json, JsonSerializerOptions options, [NotNullWhen(true)] out T? result)
        {
            // Every exception from the serializer is caught, so malformed JSON, type mismatches
            // and converter errors all become a false result rather than propagating.
            try
            {
                result = JsonSerializer.Deserialize<T>(json, options);
                // A JSON literal null deserializes without error but still yields false here, so a
                // true result always carries a non-null value.
                return result != null;
            }
            catch (Exception)
            {
                // The out parameter must be assigned on every path, so it is reset to the type's
                // default before reporting failure.
                result = default;
                return false;
            }
#nullable restore
        }
        /// <summary>
        /// Attempts to deserialize input jsonreader to a concrete type without throwing exception.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="reader">Input json Utf8JsonReader</param>
        /// <param name="options">JsonSerializerOptions</param>
        /// <param name="result">Concrete type of the model</param>
        /// <returns>Returns bool to indicate whether deserialization succeeded</returns>
        public static bool TryDeserialize<T>(ref Utf8JsonReader reader, JsonSerializerOptions options, [NotNullWhen(true)] out T? result)
        {
            // Same contract as the string overload, but it reads from the caller's reader by
            // reference, so a successful call leaves that reader advanced past the value it
            // consumed.
            try
            {
                result = JsonSerializer.Deserialize<T>(ref reader, options);
                // A null value read from the stream counts as failure, matching the string
                // overload.
                return result != null;
            }
            catch (Exception)
            {
                result = default;
                return false;
            }
#nullable restore
        }

        /// <summary>
        /// Serializes the given object into a string suitable for HTTP parameter transmission.
        /// DateTime and DateOnly are serialized using ISO 8601 round-trip format ("o")
        /// to preserve full precision and support all ISO 8601 duration formats.
        /// </summary>
        /// <param name="obj">The object to serialize.</param>
        /// <param name="format">The format to use for DateTime and DateOnly objects.</param>
        /// <returns>Parameter as a string</returns>
        public static string ParameterToString(object obj, string format = ISO8601_DATETIME_FORMAT)
        {
            // Case order matters: the specific types are tested before ICollection and the
            // catch-all default. A string is not an ICollection, so it reaches the default branch
            // unchanged.
            switch (obj)
            {
                case DateTime v:
                    return v.ToString(format);
                case DateTimeOffset v:
                    return v.ToString(format);
                case DateOnly v:
                    return v.ToString(format);
                // Written out explicitly because the default branch would give "True" or "False"
                // for a bool.
                case bool v:
                    return v ? "true" : "false";
                // Model enums are turned into text through their value converters instead of the
                // enum member name; the null-forgiving operator assumes the converter returns a
                // value.
                case Model.AlphaAccessFilter v:
                    return Model.AlphaAccessFilterValueConverter.ToJsonValue(v)?.ToString()!;
                case Model.DiscordIntent v:
                    return Model.DiscordIntentValueConverter.ToJsonValue(v)?.ToString()!;
                case Model.FileType v:
                    return Model.FileTypeValueConverter.ToJsonValue(v)?.ToString()!;
                case Model.Region v:
                    return Model.RegionValueConverter.ToJsonValue(v)?.ToString()!;
                case Model.ServerEnvironment v:
                    return Model.ServerEnvironmentValueConverter.ToJsonValue(v)?.ToString()!;
                case Model.SortOrder v:
                    return Model.SortOrderValueConverter.ToJsonValue(v)?.ToString()!;
                case Model.UserSortBy v:
                    return Model.UserSortByValueConverter.ToJsonValue(v)?.ToString()!;
                case Model.UserStatus v:
                    return Model.UserStatusValueConverter.ToJsonValue(v)?.ToString()!;
                // Each element is converted recursively with the default format and the results
                // are comma-joined, e.g. an int array 1, 2, 3 becomes "1,2,3". Nested collections
                // flatten into the same comma list, and an empty collection gives an empty string.
                case System.Collections.ICollection collection:
                    {
                        List<string> arrayString = new();
                        foreach (var o in collection)
                        {
                            arrayString.Add(ParameterToString(o));
                        }
                        return string.Join(",", arrayString);
                    }
                default:
                    {
                        // The invariant culture keeps numbers such as 1.5 from being written as
                        // "1,5" under some locales.
                        return Convert.ToString(obj, System.Globalization.CultureInfo.InvariantCulture)!;
                    }
            }
        }

        /// <summary>
        /// URL encodes the given string, handling strings that exceed the .NET <see cref="Uri.EscapeDataString"/> length limit by encoding in chunks.
        /// </summary>
        /// <param name="input">The input string to URL encode.</param>
        /// <returns>A URL-encoded string.</returns>
        public static string UrlEncode(string input)
        {
            ArgumentNullException.ThrowIfNull(input);

            // Input at or under 32766 characters is escaped in a single call, with no builder
            // allocated.
            if (input.Length <= 32766)
            {
                return Uri.EscapeDataString(input);
            }

            // Capacity is twice the input length as a starting guess; escaped text can grow past
            // it, and the builder then expands.
            System.Text.StringBuilder sb = new(input.Length * 2);

            const int Limit = 32766;
            int index = 0;
            // Longer input is escaped in consecutive slices and the pieces are concatenated. For
            // 70000 characters the slices are 32766, 32766 and 4468.
            while (index < input.Length)
            {
                int count = Math.Min(input.Length - index, Limit);
                string chunk = input.Substring(index, count);

                sb.Append(Uri.EscapeDataString(chunk));
                index += count;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Encode string in base64 format.
        /// </summary>
        /// <param name="text">Any string</param>
        /// <returns></returns>
        public static string Base64Encode(string text)
        {
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Reads all of the bytes from an input stream and stores them in a byte array.
        /// </summary>
        /// <param name="inputStream">An input stream of bytes to read.</param>
        /// <returns>A unsigned byte array</returns>
        public static byte[] ReadAsBytes(Stream inputStream)
        {
            using var ms = new MemoryStream();
            // Copies from the stream's current position to its end; the input stream is not
            // rewound or disposed here.
            inputStream.CopyTo(ms);
            return ms.ToArray();
        }

        /// <summary>
        /// Select the Content-Type header's value from the given content-type array:
        ///  if JSON type exists in the given array, use it;
        ///  otherwise use the first one defined in 'consumes'
        /// </summary>
        /// <param name="contentTypes"></param>
        /// <returns></returns>
        public static string? SelectHeaderContentType(params string[] contentTypes)
        {
            // An empty array yields null, meaning no Content-Type is chosen. The array itself must
            // not be null.
            if (contentTypes.Length == 0)
            {
                return null;
            }

            // The first JSON type in array order wins, e.g. text/plain then
            // application/merge-patch+json gives the latter.
            foreach (var contentType in contentTypes)
            {
                if (IsJsonMime(contentType))
                {
                    return contentType;
                }
            }

            return contentTypes[0]; // use the first content type specified in 'consumes'
        }

        /// <summary>
        /// Select the Accept header's value from the given accepts array:
        ///  if JSON exists in the given array, use it;
        ///  otherwise use all of them (joining into a string)
        /// </summary>
        /// <param name="accepts">The accepts array to select from</param>
        /// <returns>The Accept header really to be used</returns>
        public static string? SelectHeaderAccept(params string[] accepts)
        {
            if (accepts.Length == 0)
            {
                return null;
            }

            // Only an exact, case-insensitive "application/json" is preferred; a "+json" type such
            // as application/problem+json falls through to the joined list.
            if (accepts.Contains("application/json", StringComparer.OrdinalIgnoreCase))
            {
                return "application/json";
            }

            // Without plain JSON every listed type is sent, e.g. text/plain and text/csv give
            // "text/plain,text/csv".
            return string.Join(",", accepts);
        }

        /// <summary>
        /// Case-insensitive match for application/json or any type/subtype whose subtype ends in
        /// "+json", optionally followed by whitespace and ";" parameters. So "Application/JSON;
        /// charset=utf-8" matches, while "text/json" does not.
        /// </summary>
        [System.Text.RegularExpressions.GeneratedRegex("(?i)^(application/json|[^;/ \t]+/[^;/ \t]+[+]json)[ \t]*(;.*)?$")]
        private static partial System.Text.RegularExpressions.Regex JsonRegex();

        /// <summary>
        /// Returns true if the input is application/json, a "+json" media type, or application/json-patch+json
        /// </summary>
        /// <param name="mime"></param>
        /// <returns></returns>
        public static bool IsJsonMime(string mime)
        {
            // Null, empty or whitespace-only values are rejected before the regex runs.
            if (string.IsNullOrWhiteSpace(mime))
            {
                return false;
            }

            return JsonRegex().IsMatch(mime) || mime.Equals("application/json-patch+json");
        }

/// <summary>
        /// Reads the <see cref="Utf8JsonReader"/> and returns the discrimated property. This will advance the <see cref="Utf8JsonReader"/>.
        /// </summary>
        /// <param name="utf8JsonReader"></param>
        /// <param name="discriminator"></param>
        /// <returns></returns>
        /// <exception cref="JsonException"></exception>
        public static string? GetDiscriminator(Utf8JsonReader utf8JsonReader, string discriminator)
        {
            // Depth of the opening token; direct properties of this object sit exactly one level
            // deeper.
            int originalDepth = utf8JsonReader.CurrentDepth;

            // The reader must already be on the opening token; any other position throws.
            if (utf8JsonReader.TokenType != JsonTokenType.StartObject && utf8JsonReader.TokenType != JsonTokenType.StartArray)
                throw new System.Text.Json.JsonException();

            JsonTokenType startObjectOrArray = utf8JsonReader.TokenType;

            // The reader is a struct taken by value, so this scan moves only the local copy and
            // the caller's reader keeps its position.
            while (utf8JsonReader.Read())
            {
                // Stops at the end token that closes the starting container at the same depth;
                // closing tokens of nested containers have a greater depth and do not stop the
                // scan.
                if (startObjectOrArray == JsonTokenType.StartObject && utf8JsonReader.TokenType == JsonTokenType.EndObject && originalDepth == utf8JsonReader.CurrentDepth
                    || startObjectOrArray == JsonTokenType.StartArray && utf8JsonReader.TokenType == JsonTokenType.EndArray && originalDepth == utf8JsonReader.CurrentDepth)
                    break;

                // Only property names at depth plus one are considered, so in
                // {"type":"a","x":{"type":"b"}} the nested "type" at depth two is skipped and "a"
                // is returned.
                if (utf8JsonReader.TokenType == JsonTokenType.PropertyName && originalDepth == utf8JsonReader.CurrentDepth - 1
                    && utf8JsonReader.GetString() is string propertyName)
                {
                    // Moves onto the property's value so it can be read as a string.
                    utf8JsonReader.Read();

                    // The name comparison is ordinal and case-sensitive; GetString returns null
                    // for a JSON null value.
                    if (propertyName.Equals(discriminator))
                        return utf8JsonReader.GetString();
                }
            }

            // Reached when the container closes without a match, or when the reader runs out of
            // data before finding the end token.
            throw new System.Text.Json.JsonException("The specified discriminator was not found.");
        }
        /// <summary>
        /// Event handler delegate for Api events
        /// </summary>
        /// <typeparam name="T">Type of the event</typeparam>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Event arguments</param>
        public delegate void EventHandler<T>(object sender, T e) where T : EventArgs;
    }
}
