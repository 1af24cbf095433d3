#pragma warning disable RECS0165 // Asynchronous methods should return a Task instead of void
#pragma warning disable RECS0019 // Check for possible 'null' assignment to a non-nullable property
#pragma warning disable CA2227 // Change to be read-only by removing the property setter
#pragma warning disable RCS1036 // Remove redundant empty line.
#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1169 // Make field read-only.
#pragma warning disable RCS1036 // Remove redundant empty line.
#pragma warning disable SA1118 // Parameter should not span multiple lines
#pragma warning disable RCS1001 // Add braces (when expression spans over multiple lines).
#pragma warning disable CS8631 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match constraint type.

namespace BraviLor.Core.Api
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ModObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public ModObject(
            int? community_options,
            int? date_added,
            int? date_live,
            int? date_updated,
            bool? dependencies,
            string description,
            string description_plaintext,
            int? game_id,
            string homepage_url,
            int? id,
            LogoObject logo,
            int? maturity_option,
            ModMediaObject media,
            string metadata_blob,
            System.Collections.Generic.ICollection<MetadataKVPObject> metadata_kvp,
            ModfileObject modfile,
            int? monetization_options,
            string name,
            string name_id,
            System.Collections.Generic.ICollection<ModPlatformsObject> platforms,
            int? price,
            string profile_url,
            ModStatsObject stats,
            int? status,
            int? stock,
            UserObject submitted_by,
            string summary,
            System.Collections.Generic.ICollection<ModTagObject> tags,
            int? tax,
            int? visible)
        {
            Id = id;
            Game_id = game_id;
            Status = status;
            Visible = visible;
            Submitted_by = submitted_by;
            Date_added = date_added;
            Date_updated = date_updated;
            Date_live = date_live;
            Maturity_option = maturity_option;
            Community_options = community_options;
            Monetization_options = monetization_options;
            Stock = stock;
            Price = price;
            Tax = tax;
            Logo = logo;
            Homepage_url = homepage_url;
            Name = name;
            Name_id = name_id;
            Summary = summary;
            Description = description;
            Description_plaintext = description_plaintext;
            Metadata_blob = metadata_blob;
            Profile_url = profile_url;
            Media = media;
            Modfile = modfile;
            Dependencies = dependencies;
            Platforms = platforms;
            Metadata_kvp = metadata_kvp;
            Tags = tags;
            Stats = stats;
        }

        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("game_id")]
        public int? Game_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("status")]
        public int? Status { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("visible")]
        public int? Visible { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("submitted_by")]
        public UserObject Submitted_by { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_updated")]
        public int? Date_updated { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_live")]
        public int? Date_live { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("maturity_option")]
        public int? Maturity_option { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("community_options")]
        public int? Community_options { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("monetization_options")]
        public int? Monetization_options { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("stock")]
        public int? Stock { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("price")]
        public int? Price { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("tax")]
        public int? Tax { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("logo")]
        public LogoObject Logo { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("homepage_url")]
        public string Homepage_url { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("name_id")]
        public string Name_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("summary")]
        public string Summary { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("description")]
        public string Description { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("description_plaintext")]
        public string Description_plaintext { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("metadata_blob")]
        public string Metadata_blob { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("profile_url")]
        public string Profile_url { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("media")]
        public ModMediaObject Media { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("modfile")]
        public ModfileObject Modfile { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("dependencies")]
        public bool? Dependencies { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("platforms")]
        public System.Collections.Generic.ICollection<ModPlatformsObject> Platforms { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("metadata_kvp")]
        public System.Collections.Generic.ICollection<MetadataKVPObject> Metadata_kvp { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("tags")]
        public System.Collections.Generic.ICollection<ModTagObject> Tags { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("stats")]
        public ModStatsObject Stats { get; init; }
    }
}

#pragma warning restore  CS8631 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match constraint type.
#pragma warning restore  RCS1001 // Add braces (when expression spans over multiple lines).
#pragma warning restore  SA1118 // Parameter should not span multiple lines
#pragma warning restore  RCS1036 // Remove redundant empty line.
#pragma warning restore  RCS1169 // Make field read-only.
#pragma warning restore  RCS1163 // Unused parameter.
#pragma warning restore  RCS1036 // Remove redundant empty line.
#pragma warning restore CA2227 // Change to be read-only by removing the property setter
#pragma warning restore  RECS0019 // Check for possible 'null' assignment to a non-nullable property
#pragma warning restore  RECS0165 // Asynchronous methods should return a Task instead of void
