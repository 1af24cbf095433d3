namespace BraviLor.Core.Api
{
    using System = global::System;
    using System.Collections.Generic;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GameEMHObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public GameEMHObject(int? community_options, int? id, string name, string name_id, ICollection<GamePlatformsObject> platforms, int? status, ICollection<GameTagOptionLocalizedObject> tag_options, ThemeObject theme, string ugc_name)
        {
            Id = id;
            Status = status;
            Community_options = community_options;
            Ugc_name = ugc_name;
            Name = name;
            Name_id = name_id;
            Tag_options = tag_options;
            Theme = theme;
            Platforms = platforms;
        }

        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("status")]
        public int? Status { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("community_options")]
        public int? Community_options { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("ugc_name")]
        public string Ugc_name { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("name_id")]
        public string Name_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("tag_options")]
        public ICollection<GameTagOptionLocalizedObject> Tag_options { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("theme")]
        public ThemeObject Theme { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("platforms")]
        public ICollection<GamePlatformsObject> Platforms { get; init; }
    }
}
