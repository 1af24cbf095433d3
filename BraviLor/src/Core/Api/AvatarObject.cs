/*
 * Holds the file name and image links for one user's avatar: the original plus two thumbnail
 * sizes. Values pass through System.Text.Json unchanged, read through the marked constructor and
 * written under the attribute names. No property is validated or derived from another, so a
 * thumbnail link need not relate to Filename. The record is immutable, compares by value over all
 * four strings, and prints them through ToString and PrintMembers.
 */
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToString()' hides inherited member '{dtoBase}.ToString()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member '{type_parameter}'"
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"
#pragma warning disable 8625 // Disable "CS8625 Cannot convert null literal to non-nullable reference type"

namespace BraviLor.Core.Api
{
    using System = global::System;

    /// <summary>
    /// 
    ///                 Data pertaining to a user's avatar image.
    ///             
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial record AvatarObject 
    {
        /// <summary>
        /// Each parameter binds to the property with the same name, ignoring case. For example,
        /// thumb_50x50 feeds Thumb_50x50. A field missing from the JSON leaves that string null
        /// despite the non-nullable type.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public AvatarObject(string filename, string original, string thumb_100x100, string thumb_50x50)
        {
            Filename = filename;
            Original = original;
            // The 50x50 value is assigned before the 100x100 one, unlike the parameter order. Each
            // assignment is independent, so this has no effect.
            Thumb_50x50 = thumb_50x50;
            Thumb_100x100 = thumb_100x100;
        }

        /// <summary>
        /// Filename is stored as given. Nothing here relates it to the link properties.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("filename")]
        public string Filename { get; init; }
    

        [global::System.Text.Json.Serialization.JsonPropertyName("original")]
        public string Original { get; init; }
    

        /// <summary>
        /// Serialization follows declaration order, so JSON output lists thumb_50x50 before
        /// thumb_100x100.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("thumb_50x50")]
        public string Thumb_50x50 { get; init; }
    

        [global::System.Text.Json.Serialization.JsonPropertyName("thumb_100x100")]
        public string Thumb_100x100 { get; init; }
    

        /// <inheritdoc />
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("AvatarObject");
            sb.Append(" { ");
            // PrintMembers always returns true, giving "AvatarObject { Filename = a.png, Original
            // = o, Thumb_50x50 = s, Thumb_100x100 = m }".
            if (PrintMembers(sb))
                sb.Append(" ");
            sb.Append('}');
            return sb.ToString();
        }

        /// <inheritdoc />
        protected virtual bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException instead of overflowing the stack if
            // printing recurses too deeply.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append("Filename = ");
            // The cast selects Append(object), so a null value prints as empty text after the
            // equals sign rather than throwing.
            builder.Append((object?)this.Filename);
            builder.Append(", Original = ");
            builder.Append((object?)this.Original);
            builder.Append(", Thumb_50x50 = ");
            builder.Append((object?)this.Thumb_50x50);
            builder.Append(", Thumb_100x100 = ");
            builder.Append((object?)this.Thumb_100x100);
            return true;
        }
    }

}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
#pragma warning restore 8625
