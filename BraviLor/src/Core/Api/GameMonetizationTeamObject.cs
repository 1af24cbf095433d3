namespace BraviLor.Core.Api
{

    /// <summary>
    /// Monetization team ID
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GameMonetizationTeamObject
    {
        private const int HASH_FACTOR = -1521134295;
        private readonly int? team_id;
        /// <summary>
        /// Monetization team ID
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("team_id")]
        public int? Team_id
        {
            get
            {
                return this.team_id;
            }

            init
            {
                this.team_id = value;
            }
        }

        /// <summary>
        /// Monetization team ID
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructorAttribute]
        public GameMonetizationTeamObject(int? team_id)
        {
            this.Team_id = team_id;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("GameMonetizationTeamObject");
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

            builder.Append("Team_id = ");
            builder.Append(this.Team_id);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return (global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.EqualityContract) * global::BraviLor.Core.Api.GameMonetizationTeamObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<int?>.Default.GetHashCode(this.team_id);
        }
        /// <inheritdoc />

        public virtual bool Equals(GameMonetizationTeamObject? other)
        {
            return (object)this == (object)other || ((object)other != null
                && this.EqualityContract == other.EqualityContract
                && global::System.Collections.Generic.EqualityComparer<int?>.Default.Equals(this.team_id, other.team_id));
        }

        /// <inheritdoc />
        protected GameMonetizationTeamObject(GameMonetizationTeamObject original)
        {
            this.team_id = original.team_id;
        }
    }
}
