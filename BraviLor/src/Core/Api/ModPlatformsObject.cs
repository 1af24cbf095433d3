#pragma warning disable RECS0165 // Asynchronous methods should return a Task instead of void
#pragma warning disable RECS0019 // Check for possible 'null' assignment to a non-nullable property
#pragma warning disable CA2227 // Change to be read-only by removing the property setter
#pragma warning disable RCS1036 // Remove redundant empty line.
#pragma warning disable RCS1163 // Unused parameter.
#pragma warning disable RCS1169 // Make field read-only.
#pragma warning disable RCS1036 // Remove redundant empty line.
#pragma warning disable SA1118 // Parameter should not span multiple lines
#pragma warning disable RCS1001 // Add braces (when expression spans over multiple lines).
#pragma warning disable CS8631 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match constraint type.

namespace BraviLor.Core.Api
{
    /// <summary>
    /// Platform this modfile is compatible with and what modfile is relevent for that platform.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ModPlatformsObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public ModPlatformsObject(int? modfile_live, string platform)
        {
            Platform = platform;
            Modfile_live = modfile_live;
        }

        /// <summary>
        /// The Platform this modfile is compatible with.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("platform")]
        public string Platform { get; init; }

        /// <summary>
        /// The id of the modfile that is active for this platform.
        /// </summary>
        [System.Text.Json.Serialization.JsonPropertyName("modfile_live")]
        public int? Modfile_live { get; init; }
    }
}

#pragma warning restore  CS8631 // The type cannot be used as type parameter in the generic type or method. Nullability of type argument doesn't match constraint type.
#pragma warning restore  RCS1001 // Add braces (when expression spans over multiple lines).
#pragma warning restore  SA1118 // Parameter should not span multiple lines
#pragma warning restore  RCS1036 // Remove redundant empty line.
#pragma warning restore  RCS1169 // Make field read-only.
#pragma warning restore  RCS1163 // Unused parameter.
#pragma warning restore  RCS1036 // Remove redundant empty line.
#pragma warning restore CA2227 // Change to be read-only by removing the property setter
#pragma warning restore  RECS0019 // Check for possible 'null' assignment to a non-nullable property
#pragma warning restore  RECS0165 // Asynchronous methods should return a Task instead of void
