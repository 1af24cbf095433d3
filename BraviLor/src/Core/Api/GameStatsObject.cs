namespace BraviLor.Core.Api
{

    /// <summary>
    /// Object containing game stats.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GameStatsObject
    {
        private const int HASH_FACTOR = -1521134295;
        private readonly int? game_id;
        private readonly int? mods_count_total;
        private readonly int? mods_downloads_today;
        private readonly int? mods_downloads_total;
        private readonly int? mods_downloads_daily_average;
        private readonly int? mods_subscribers_total;
        private readonly int? date_expires;
        /// <summary>
        /// The game's numeric id.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("game_id")]
        public int? Game_id
        {
            get
            {
                return this.game_id;
            }

            init
            {
                this.game_id = value;
            }
        }

        /// <summary>
        /// The total number of mods for the game.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("mods_count_total")]
        public int? Mods_count_total
        {
            get
            {
                return this.mods_count_total;
            }

            init
            {
                this.mods_count_total = value;
            }
        }

        /// <summary>
        /// Mods downloaded today
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("mods_downloads_today")]
        public int? Mods_downloads_today
        {
            get
            {
                return this.mods_downloads_today;
            }

            init
            {
                this.mods_downloads_today = value;
            }
        }

        /// <summary>
        /// Total number of mod downloads for the game.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("mods_downloads_total")]
        public int? Mods_downloads_total
        {
            get
            {
                return this.mods_downloads_total;
            }

            init
            {
                this.mods_downloads_total = value;
            }
        }

        /// <summary>
        /// The average number of mods downloads per day for the game for the month.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("mods_downloads_daily_average")]
        public int? Mods_downloads_daily_average
        {
            get
            {
                return this.mods_downloads_daily_average;
            }

            init
            {
                this.mods_downloads_daily_average = value;
            }
        }

        /// <summary>
        /// The total mod subscribers for all mods for the game.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("mods_subscribers_total")]
        public int? Mods_subscribers_total
        {
            get
            {
                return this.mods_subscribers_total;
            }

            init
            {
                this.mods_subscribers_total = value;
            }
        }

        /// <summary>
        /// The date when the caching of the data for this object will have expired.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("date_expires")]
        public int? Date_expires
        {
            get
            {
                return this.date_expires;
            }

            init
            {
                this.date_expires = value;
            }
        }

        /// <summary>
        /// Object containing game stats.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructorAttribute]
        public GameStatsObject(int? date_expires, int? game_id, int? mods_count_total, int? mods_downloads_daily_average, int? mods_downloads_today, int? mods_downloads_total, int? mods_subscribers_total)
        {
            this.Game_id = game_id;
            this.Mods_count_total = mods_count_total;
            this.Mods_downloads_today = mods_downloads_today;
            this.Mods_downloads_total = mods_downloads_total;
            this.Mods_downloads_daily_average = mods_downloads_daily_average;
            this.Mods_subscribers_total = mods_subscribers_total;
            this.Date_expires = date_expires;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("GameStatsObject");
            builder.Append(" { ");
            if (this.PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected virtual bool PrintMembers(System.Text.StringBuilder builder)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append("Game_id = ");
            builder.Append(this.Game_id);
            builder.Append(", Mods_count_total = ");
            builder.Append(this.Mods_count_total);
            builder.Append(", Mods_downloads_today = ");
            builder.Append(this.Mods_downloads_today);
            builder.Append(", Mods_downloads_total = ");
            builder.Append(this.Mods_downloads_total);
            builder.Append(", Mods_downloads_daily_average = ");
            builder.Append(this.Mods_downloads_daily_average);
            builder.Append(", Mods_subscribers_total = ");
            builder.Append(this.Mods_subscribers_total);
            builder.Append(", Date_expires = ");
            builder.Append(this.Date_expires);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return (((((((((((((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.EqualityContract) * global::BraviLor.Core.Api.GameStatsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(this.game_id)) * global::BraviLor.Core.Api.GameStatsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(this.mods_count_total)) * global::BraviLor.Core.Api.GameStatsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(this.mods_downloads_today)) * global::BraviLor.Core.Api.GameStatsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(this.mods_downloads_total)) * global::BraviLor.Core.Api.GameStatsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(this.mods_downloads_daily_average)) * global::BraviLor.Core.Api.GameStatsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(this.mods_subscribers_total)) * global::BraviLor.Core.Api.GameStatsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(this.date_expires);
        }
        /// <inheritdoc />

        public virtual bool Equals(GameStatsObject? other)
        {
            return (object)this == (object)other || ((object)other != null
                && this.EqualityContract == other.EqualityContract
                && global::System.Collections.Generic.EqualityComparer<int?>.Default.Equals(this.game_id, other.game_id)
                && global::System.Collections.Generic.EqualityComparer<int?>.Default.Equals(this.mods_count_total, other.mods_count_total)
                && global::System.Collections.Generic.EqualityComparer<int?>.Default.Equals(this.mods_downloads_today, other.mods_downloads_today)
                && global::System.Collections.Generic.EqualityComparer<int?>.Default.Equals(this.mods_downloads_total, other.mods_downloads_total)
                && global::System.Collections.Generic.EqualityComparer<int?>.Default.Equals(this.mods_downloads_daily_average, other.mods_downloads_daily_average)
                && global::System.Collections.Generic.EqualityComparer<int?>.Default.Equals(this.mods_subscribers_total, other.mods_subscribers_total)
                && global::System.Collections.Generic.EqualityComparer<int?>.Default.Equals(this.date_expires, other.date_expires));
        }

        /// <inheritdoc />
        protected GameStatsObject(GameStatsObject original)
        {
            this.game_id = original.game_id;
            this.mods_count_total = original.mods_count_total;
            this.mods_downloads_today = original.mods_downloads_today;
            this.mods_downloads_total = original.mods_downloads_total;
            this.mods_downloads_daily_average = original.mods_downloads_daily_average;
            this.mods_subscribers_total = original.mods_subscribers_total;
            this.date_expires = original.date_expires;
        }
    }
}
