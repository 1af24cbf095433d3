namespace BraviLor.Core.Api
{

    /// <summary>
    /// Game object platforms objects.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GamePlatformsObject
    {
        private const int HASH_FACTOR = -1521134295;
        private readonly string platform;
        private readonly string label;
        private readonly bool? moderated;
        private readonly bool? locked;
        /// <summary>
        /// Platform name.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("platform")]
        public string Platform
        {
            get
            {
                return this.platform;
            }

            init
            {
                this.platform = value;
            }
        }

        /// <summary>
        /// Live status of the platform.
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
        /// Are submissions moderated before going live?
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("moderated")]
        public bool? Moderated
        {
            get
            {
                return this.moderated;
            }

            init
            {
                this.moderated = value;
            }
        }

        /// <summary>
        /// Is the platform locked and submissions are not being accepted?
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("locked")]
        public bool? Locked
        {
            get
            {
                return this.locked;
            }

            init
            {
                this.locked = value;
            }
        }

        /// <summary>
        /// Game object platforms objects.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructorAttribute]
        public GamePlatformsObject(string label, bool? locked, bool? moderated, string platform)
        {
            this.Platform = platform;
            this.Label = label;
            this.Moderated = moderated;
            this.Locked = locked;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("GamePlatformsObject");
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

            builder.Append("Platform = ");
            builder.Append(this.Platform);
            builder.Append(", Label = ");
            builder.Append(this.Label);
            builder.Append(", Moderated = ");
            builder.Append(this.Moderated);
            builder.Append(", Locked = ");
            builder.Append(this.Locked);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return (((((((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.EqualityContract) * global::BraviLor.Core.Api.GamePlatformsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.platform)) * global::BraviLor.Core.Api.GamePlatformsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<string>.Default.GetHashCode(this.label)) * global::BraviLor.Core.Api.GamePlatformsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<bool?>.Default.GetHashCode(this.moderated)) * global::BraviLor.Core.Api.GamePlatformsObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<bool?>.Default.GetHashCode(this.locked);
        }
        /// <inheritdoc />

        public virtual bool Equals(GamePlatformsObject? other)
        {
            return (object)this == (object)other || ((object)other != null
                && this.EqualityContract == other.EqualityContract
                && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.platform, other.platform)
                && global::System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.label, other.label)
                && global::System.Collections.Generic.EqualityComparer<bool?>.Default.Equals(this.moderated, other.moderated)
                && global::System.Collections.Generic.EqualityComparer<bool?>.Default.Equals(this.locked, other.locked));
        }

        /// <inheritdoc />
        protected GamePlatformsObject(GamePlatformsObject original)
        {
            this.platform = original.platform;
            this.label = original.label;
            this.moderated = original.moderated;
            this.locked = original.locked;
        }
    }
}
