namespace BraviLor.Core.Api
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ModStatsObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public ModStatsObject(int? date_expires, int? downloads_today, int? downloads_total, int? mod_id, int? popularity_rank_position, int? popularity_rank_total_mods, string ratings_display_text, int? ratings_negative, int? ratings_percentage_positive, int? ratings_positive, int? ratings_total, object ratings_weighted_aggregate, int? subscribers_total)
        {
            Mod_id = mod_id;
            Popularity_rank_position = popularity_rank_position;
            Popularity_rank_total_mods = popularity_rank_total_mods;
            Downloads_today = downloads_today;
            Downloads_total = downloads_total;
            Subscribers_total = subscribers_total;
            Ratings_total = ratings_total;
            Ratings_positive = ratings_positive;
            Ratings_negative = ratings_negative;
            Ratings_percentage_positive = ratings_percentage_positive;
            Ratings_weighted_aggregate = ratings_weighted_aggregate;
            Ratings_display_text = ratings_display_text;
            Date_expires = date_expires;
        }

        [System.Text.Json.Serialization.JsonPropertyName("mod_id")]
        public int? Mod_id { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("popularity_rank_position")]
        public int? Popularity_rank_position { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("popularity_rank_total_mods")]
        public int? Popularity_rank_total_mods { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("downloads_today")]
        public int? Downloads_today { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("downloads_total")]
        public int? Downloads_total { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("subscribers_total")]
        public int? Subscribers_total { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("ratings_total")]
        public int? Ratings_total { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("ratings_positive")]
        public int? Ratings_positive { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("ratings_negative")]
        public int? Ratings_negative { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("ratings_percentage_positive")]
        public int? Ratings_percentage_positive { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("ratings_weighted_aggregate")]
        public object Ratings_weighted_aggregate { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("ratings_display_text")]
        public string Ratings_display_text { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_expires")]
        public int? Date_expires { get; init; }

    }

}
