/*
 * Holds a header image as two strings from the service's JSON, a filename and an original value,
 * built through the marked constructor and compared by value. Both strings are declared
 * non-nullable but stay null when the reply leaves them out, unless the serializer options enforce
 * it. Readers should check them before use.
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
    public record HeaderImageObject
    {
        /// <summary>
        /// Binds filename and original to Filename and Original by name, ignoring case. The JSON
        /// names come from the attributes on the properties, not from these parameter names, so the
        /// C# names can be changed together without affecting the JSON that is read or written.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public HeaderImageObject(string filename, string original)
        {
            this.Filename = filename;
            this.Original = original;
        }

        [global::System.Text.Json.Serialization.JsonPropertyName("filename")]
        public string Filename { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("original")]
        public string Original { get; init; }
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
