/*
 * Holds a token response: the access token string, a numeric code and an expiry value. These are
 * read and written under snake_case keys.
 */
namespace BraviLor.Core.Api
{
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record AccessTokenObject: global::System.IEquatable<AccessTokenObject>
    {
        [global::System.Text.Json.Serialization.JsonConstructor]
        public AccessTokenObject(string access_token, int? code, int? date_expires)
        {
            Code = code;
            Access_token = access_token;
            Date_expires = date_expires;
        }
        [global::System.Text.Json.Serialization.JsonPropertyName("code")]
        public int? Code { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("access_token")]
        public string Access_token { get; init; }
        /// <summary>
        /// Date_expires is null when the key is absent, so expiry checks must treat null apart from
        /// any number.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("date_expires")]
        public int? Date_expires { get; init; }
    }
}
