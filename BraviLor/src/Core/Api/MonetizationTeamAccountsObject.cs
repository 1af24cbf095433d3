/*
 * Records one account on a monetization team: its identity (Id, Name_id, Username), its
 * monetization status and options, and its Split. Every field is optional, so callers must handle
 * nulls before summing or comparing splits.
 */
namespace BraviLor.Core.Api
{
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record MonetizationTeamAccountsObject: global::System.IEquatable<MonetizationTeamAccountsObject>
    {
        [global::System.Text.Json.Serialization.JsonConstructor]
        public MonetizationTeamAccountsObject(int? id, int? monetization_options, int? monetization_status, string name_id, int? split, string username)
        {
            Id = id;
            Name_id = name_id;
            Username = username;
            Monetization_status = monetization_status;
            Monetization_options = monetization_options;
            Split = split;
        }
        [global::System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("name_id")]
        public string Name_id { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("username")]
        public string Username { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("monetization_status")]
        public int? Monetization_status { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("monetization_options")]
        public int? Monetization_options { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("split")]
        public int? Split { get; init; }
    }
}
