/*
 * Carries one set of visit and comment counts for a guide, read from the service's JSON. Every
 * field is a nullable int, so a count the reply leaves out arrives as null rather than zero.
 * Callers must tell "not given" apart from an actual zero. Record equality compares all four
 * counts, so two sets differ as soon as any one count does, for example visits_today 3 against 4.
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
    public record GuideStatsObject
    {
        /// <summary>
        /// Parameters come in alphabetical order while the assignments follow the property order.
        /// Each parameter is matched to its property by name, ignoring case, so reordering either
        /// list has no effect on the result.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public GuideStatsObject(int? comments_total, int? guide_id, int? visits_today, int? visits_total)
        {
            this.Guide_id = guide_id;
            this.Visits_today = visits_today;
            this.Visits_total = visits_total;
            this.Comments_total = comments_total;
        }

        [global::System.Text.Json.Serialization.JsonPropertyName("guide_id")]
        public int? Guide_id { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("visits_today")]
        public int? Visits_today { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("visits_total")]
        public int? Visits_total { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("comments_total")]
        public int? Comments_total { get; init; }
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
