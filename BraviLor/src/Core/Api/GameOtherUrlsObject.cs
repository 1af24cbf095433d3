namespace BraviLor.Core.Api
{

    /// <summary>
    /// The url for an item related to a game such as trailers or related social media pages.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GameOtherUrlsObject
    {
        private const int HASH_FACTOR = -1521134295;
        private readonly string label;
        private readonly string url;
        /// <summary>
        /// The name given to the url.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("label")]
        public string Label
        {
            get
            {
                return this.label;
            }

            init
            {
                this.label = value;
            }
        }

        /// <summary>
        /// A web address.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("url")]
        public string Url
        {
            get
            {
                return this.url;
            }

            init
            {
                this.url = value;
            }
        }

        /// <summary>
        /// The url for an item related to a game such as trailers or related social media pages.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructorAttribute]
        public GameOtherUrlsObject(string label, string url)
        {
            this.Label = label;
            this.Url = url;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("GameOtherUrlsObject");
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

            builder.Append("Label = ");
            builder.Append(this.Label);
            builder.Append(", Url = ");
            builder.Append(this.Url);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return (((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.EqualityContract) * global::BraviLor.Core.Api.GameOtherUrlsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.label)) * global::BraviLor.Core.Api.GameOtherUrlsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.url);
        }
        /// <inheritdoc />

        public virtual bool Equals(GameOtherUrlsObject? other)
        {
            return (object)this == (object)other || ((object)other != null
                && this.EqualityContract == other.EqualityContract
                && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.label, other.label)
                && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.url, other.url));
        }

        /// <inheritdoc />
        protected GameOtherUrlsObject(GameOtherUrlsObject original)
        {
            this.label = original.label;
            this.url = original.url;
        }
    }
}
