/*
 * Carries the two values needed to test token validation: the address of a public key set and a
 * sample ID token. System.Text.Json builds instances through the marked constructor and writes
 * them out through the named properties, so the JSON names come only from the attributes. The
 * record is immutable once built, because its properties are init-only. Equality and
 * with-expressions cover both values. ToString and PrintMembers together give a readable one-line
 * dump.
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
    ///                 JWKS validator settings.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial record TestOpenIdConfigRequest 
    {
        /// <summary>
        /// System.Text.Json binds each JSON property to the constructor parameter whose name
        /// matches the property name, ignoring case, so id_token feeds Id_token whatever order the
        /// JSON uses. Nothing here rejects null, so a missing field leaves the string null.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public TestOpenIdConfigRequest(string id_token, string jwk_url)
        {
            Jwk_url = jwk_url;
            Id_token = id_token;
        }

        /// <summary>
        /// URL from which to fetch the public JWKS key set.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("jwk_url")]
        public string Jwk_url { get; init; }
    

        /// <summary>
        /// ID token from the OIDC provider.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("id_token")]
        public string Id_token { get; init; }
    

        /// <inheritdoc />
        public override string ToString()
        {
            // Output takes the form "TestOpenIdConfigRequest { Jwk_url = a, Id_token = b }" for
            // jwk_url "a" and id_token "b". The full token text is included.
            var sb = new System.Text.StringBuilder();
            sb.Append("TestOpenIdConfigRequest");
            sb.Append(" { ");
            // PrintMembers always returns true, so the space before the closing brace is always
            // added.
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

            builder.Append("Jwk_url = ");
            // The cast selects the Append(object) overload, which appends nothing for null,
            // leaving "Jwk_url = , ..." in that case.
            builder.Append((object?)this.Jwk_url);
            builder.Append(", Id_token = ");
            builder.Append((object?)this.Id_token);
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
