/*
 * Represents a whole guide as the service returns it: identifiers and game, author, logo, dates,
 * status, text fields, and nested lists of GuideTagObject and GuideStatsObject records.
 * System.Text.Json reads the nested objects and arrays first, then passes everything to the
 * constructor, which copies each value to its init-only property. The tag and stats records
 * compare by value. This record's own comparison, however, checks the Tags and Stats collections
 * by reference, so two guides read separately from identical JSON are not equal. A with expression
 * makes a copy that shares the same collection instances.
 */
#nullable enable

#pragma warning disable CS0108 // Member hides inherited member; missing new keyword
#pragma warning disable CS0114 // Member hides inherited member; missing override keyword
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0219 // Variable is assigned but its value is never used
#pragma warning disable IDE0017 // Simplify object initialization
#pragma warning disable IDE1006 // Naming Styles

#pragma warning disable 8603 // Possible null reference return.
#pragma warning disable 8625 // Cannot convert null literal to non-nullable reference type.
#pragma warning disable 8632 // The annotation for nullable reference types should only be used

namespace BraviLor.Core.Api
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GuideObject
    {
        /// <summary>
        /// Seventeen parameters, each bound by name, ignoring case, to the property of the same
        /// name. The serializer rejects the constructor if any parameter lacks a matching property,
        /// so a new JSON field needs its property and its parameter added together.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public GuideObject(int? community_options, int? date_added, int? date_live, int? date_updated, string description, int? game_id, string game_name, int? id, global::BraviLor.Core.Api.LogoObject? logo, string name, string name_id, global::System.Collections.Generic.ICollection<global::BraviLor.Core.Api.GuideStatsObject> stats, int? status, string summary, global::System.Collections.Generic.ICollection<global::BraviLor.Core.Api.GuideTagObject> tags, string url, global::BraviLor.Core.Api.UserObject? user)
        {
            this.Id = id;
            this.Game_id = game_id;
            this.Game_name = game_name;
            this.Logo = logo;
            this.User = user;
            this.Date_added = date_added;
            this.Date_updated = date_updated;
            this.Date_live = date_live;
            this.Status = status;
            this.Url = url;
            this.Name = name;
            this.Name_id = name_id;
            this.Summary = summary;
            this.Description = description;
            this.Community_options = community_options;
            // Stores the collection passed in, not a copy. Items added or removed through any
            // other reference to it show up here too, even though the property itself is
            // init-only.
            this.Tags = tags;
            this.Stats = stats;
        }

        [global::System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("game_id")]
        public int? Game_id { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("game_name")]
        public string Game_name { get; init; }

        /// <summary>
        /// Null when the reply has no logo object; the nested object is built by LogoObject's own
        /// binding.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("logo")]
        public global::BraviLor.Core.Api.LogoObject? Logo { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("user")]
        public global::BraviLor.Core.Api.UserObject? User { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("date_updated")]
        public int? Date_updated { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("date_live")]
        public int? Date_live { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("status")]
        public int? Status { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("url")]
        public string Url { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("name_id")]
        public string Name_id { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("summary")]
        public string Summary { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("description")]
        public string Description { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("community_options")]
        public int? Community_options { get; init; }

        /// <summary>
        /// Null when the reply has no tags array at all, unless the serializer options demand the
        /// parameter. An empty array gives an empty collection instead.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("tags")]
        public global::System.Collections.Generic.ICollection<global::BraviLor.Core.Api.GuideTagObject> Tags { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("stats")]
        public global::System.Collections.Generic.ICollection<global::BraviLor.Core.Api.GuideStatsObject> Stats { get; init; }
    }
}

#pragma warning restore 8612
#pragma warning restore 8625
#pragma warning restore 8603

#pragma warning restore IDE1006 // Naming Styles
#pragma warning restore IDE0017 // Simplify object initialization
#pragma warning restore CS0219 // Variable is assigned but its value is never used
#pragma warning restore CS0162 // Unreachable code detected
#pragma warning restore CS0114 // Member hides inherited member; missing override keyword
#pragma warning restore CS0108 // Member hides inherited member; missing new keyword
