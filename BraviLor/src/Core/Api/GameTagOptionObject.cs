using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Core.Api
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GameTagOptionObject
    {
        [JsonConstructor]
        public GameTagOptionObject(System.Nullable<bool> hidden, System.Nullable<bool> locked, string name, Name_localization name_localization, System.Collections.Generic.IDictionary<string, int> tag_count_map, System.Collections.Generic.ICollection<string> tags, System.Collections.Generic.ICollection<Tags_localization> tags_localization, string type)
        {
            Name = name;
            Name_localization = name_localization;
            Type = type;
            Tags = tags;
            Tags_localization = tags_localization;
            Tag_count_map = tag_count_map;
            Hidden = hidden;
            Locked = locked;
        }

        [JsonPropertyName("name")]
        public string Name { get; init; }
        [JsonPropertyName("name_localization")]
        public Name_localization Name_localization { get; init; }
        [JsonPropertyName("type")]
        public string Type { get; init; }
        [JsonPropertyName("tags")]
        public System.Collections.Generic.ICollection<string> Tags { get; init; }
        [JsonPropertyName("tags_localization")]
        public System.Collections.Generic.ICollection<Tags_localization> Tags_localization { get; init; }
        [JsonPropertyName("tag_count_map")]
        public System.Collections.Generic.IDictionary<string, int> Tag_count_map { get; init; }
        [JsonPropertyName("hidden")]
        public System.Nullable<bool> Hidden { get; init; }
        [JsonPropertyName("locked")]
        public System.Nullable<bool> Locked { get; init; }
    }
}
