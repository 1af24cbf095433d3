/*
 * Describes one tag on a guide: its name, a nullable added date and a nullable count, as given in
 * the service's JSON. It is built through the marked constructor and compared by value, so two
 * tags with the same name but counts of 5 and 6 are not equal.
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
    public record GuideTagObject
    {
        [global::System.Text.Json.Serialization.JsonConstructor]
        public GuideTagObject(int? count, int? date_added, string name)
        {
            this.Name = name;
            this.Date_added = date_added;
            this.Count = count;
        }

        /// <summary>
        /// Declared non-nullable, yet a reply that omits the name or sends null passes null to the
        /// constructor unless the serializer options enforce nullable annotations. Code reading
        /// Name should still allow for null.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }

        /// <summary>
        /// Null when the reply has no count; do not read null as zero.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("count")]
        public int? Count { get; init; }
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
