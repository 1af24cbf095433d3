namespace BraviLor.Core.Api
{

    /// <summary>
    /// Object containing mod media image and video urls.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ModMediaObject
    {
        private const int HASH_FACTOR = -1521134295;
        private readonly System.Collections.Generic.ICollection<string> youtube;
        private readonly System.Collections.Generic.ICollection<string> sketchfab;
        private readonly System.Collections.Generic.ICollection<ImageObject> images;
        /// <summary>
        /// YouTube links
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("youtube")]
        public System.Collections.Generic.ICollection<string> Youtube
        {
            get
            {
                return this.youtube;
            }

            init
            {
                this.youtube = value;
            }
        }

        /// <summary>
        /// Sketchfab ID(s)
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("sketchfab")]
        public System.Collections.Generic.ICollection<string> Sketchfab
        {
            get
            {
                return this.sketchfab;
            }

            init
            {
                this.sketchfab = value;
            }
        }

        /// <summary>
        /// Object containing image urls.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("images")]
        public System.Collections.Generic.ICollection<ImageObject> Images
        {
            get
            {
                return this.images;
            }

            init
            {
                this.images = value;
            }
        }

        /// <summary>
        /// Object containing mod media image and video urls.
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructorAttribute]
        public ModMediaObject(System.Collections.Generic.ICollection<ImageObject> images, System.Collections.Generic.ICollection<string> sketchfab, System.Collections.Generic.ICollection<string> youtube)
        {
            this.Youtube = youtube;
            this.Sketchfab = sketchfab;
            this.Images = images;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            builder.Append("ModMediaObject");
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

            builder.Append("Youtube = ");
            builder.Append(this.Youtube);
            builder.Append(", Sketchfab = ");
            builder.Append(this.Sketchfab);
            builder.Append(", Images = ");
            builder.Append(this.Images);
            return true;
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return (((((global::System.Collections.Generic.EqualityComparer<global::System.Type>.Default.GetHashCode(this.EqualityContract) * global::BraviLor.Core.Api.ModMediaObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.ICollection<string>>.Default.GetHashCode(this.youtube)) * global::BraviLor.Core.Api.ModMediaObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.ICollection<string>>.Default.GetHashCode(this.sketchfab)) * global::BraviLor.Core.Api.ModMediaObject.HASH_FACTOR)
                + global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.ICollection<ImageObject>>.Default.GetHashCode(this.images);
        }
        /// <inheritdoc />

        public virtual bool Equals(ModMediaObject? other)
        {
            return (object)this == (object)other || ((object)other != null
                && this.EqualityContract == other.EqualityContract
                && global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.ICollection<string>>.Default.Equals(this.youtube, other.youtube)
                && global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.ICollection<string>>.Default.Equals(this.sketchfab, other.sketchfab)
                && global::System.Collections.Generic.EqualityComparer<global::System.Collections.Generic.ICollection<ImageObject>>.Default.Equals(this.images, other.images));
        }

        /// <inheritdoc />
        protected ModMediaObject(ModMediaObject original)
        {
            this.youtube = original.youtube;
            this.sketchfab = original.sketchfab;
            this.images = original.images;
        }
    }
}
