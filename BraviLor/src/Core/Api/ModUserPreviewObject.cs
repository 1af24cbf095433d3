/*
 * Carries one user's preview link to a mod: the user it concerns, the user it came from, its
 * resource URL, a subscription flag and when it was added. The serializer fills it through the
 * constructor, and record equality compares all five values.
 */
namespace BraviLor.Core.Api
{
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ModUserPreviewObject: global::System.IEquatable<ModUserPreviewObject>
    {
        [global::System.Text.Json.Serialization.JsonConstructor]
        public ModUserPreviewObject(int? date_added, string resource_url, bool? subscribed, UserObject user, UserObject user_from)
        {
            User = user;
            User_from = user_from;
            Resource_url = resource_url;
            Subscribed = subscribed;
            Date_added = date_added;
        }
        [global::System.Text.Json.Serialization.JsonPropertyName("user")]
        public UserObject User { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("user_from")]
        public UserObject User_from { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("resource_url")]
        public string Resource_url { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("subscribed")]
        public bool? Subscribed { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }
    }
}
