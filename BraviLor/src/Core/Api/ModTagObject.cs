/*
 * Holds one tag on a mod as an immutable record. System.Text.Json reads it through its constructor
 * and writes it under the same snake_case keys, so values round-trip.
 */
namespace BraviLor.Core.Api
{
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ModTagObject: global::System.IEquatable<ModTagObject>
    {
        [global::System.Text.Json.Serialization.JsonConstructor]
        public ModTagObject(int? date_added, string name, string name_localized)
        {
            Name = name;
            Name_localized = name_localized;
            Date_added = date_added;
        }
        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("name_localized")]
        public string Name_localized { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }
    }
}
