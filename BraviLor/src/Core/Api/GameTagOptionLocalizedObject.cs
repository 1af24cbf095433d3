namespace BraviLor.Core.Api
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GameTagOptionLocalizedObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public GameTagOptionLocalizedObject(bool? hidden, bool? locked, string name, string name_localized, System.Collections.Generic.IDictionary<string, int> tag_count_map, System.Collections.Generic.ICollection<string> tags, System.Collections.Generic.IDictionary<string, string> tags_localized, string type)
        {
            Name = name;
            Name_localized = name_localized;
            Type = type;
            Tags = tags;
            Tags_localized = tags_localized;
            Tag_count_map = tag_count_map;
            Hidden = hidden;
            Locked = locked;
        }

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("name_localized")]
        public string Name_localized { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("type")]
        public string Type { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("tags")]
        public System.Collections.Generic.ICollection<string> Tags { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("tags_localized")]
        public System.Collections.Generic.IDictionary<string, string> Tags_localized { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("tag_count_map")]
        public System.Collections.Generic.IDictionary<string, int> Tag_count_map { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("hidden")]
        public bool? Hidden { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("locked")]
        public bool? Locked { get; init; }

    }

}
