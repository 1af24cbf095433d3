/*
 * Carries the settings that tell the service how to validate single sign-on ID tokens. These are
 * the key set address, the expected audience, and which token claims supply a user's display name
 * and avatar URL. Callers build the record with all four values, and System.Text.Json writes them
 * under the snake_case names given by the attributes. Instances are immutable. A changed copy
 * comes from a with-expression, and value equality compares all four strings. ToString delegates
 * to PrintMembers for a one-line dump used in logs or debugging.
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
    public partial record EditOpenIdConfigRequest 
    {
        /// <summary>
        /// The parameters are in alphabetical order, while the assignments below follow the
        /// property order. Deserialization matches parameters to properties by name, ignoring case,
        /// so neither order matters. None of the values are checked, so null or empty strings pass
        /// through unchanged.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public EditOpenIdConfigRequest(string aud, string avatar_url_claim, string display_name_claim, string jwk_url)
        {
            // These assignments are independent of each other, so reordering them changes nothing.
            // Serialized JSON follows the order in which the properties are declared, not this
            // order.
            Jwk_url = jwk_url;
            Aud = aud;
            Display_name_claim = display_name_claim;
            Avatar_url_claim = avatar_url_claim;
        }

        /// <summary>
        /// URL from which to fetch the public JWKS key set.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("jwk_url")]
        public string Jwk_url { get; init; }
    

        /// <summary>
        /// Expected audience parameter. This is the OAUTH App ID in OIDC.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("aud")]
        public string Aud { get; init; }
    

        /// <summary>
        /// Claim used for display name.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("display_name_claim")]
        public string Display_name_claim { get; init; }
    

        /// <summary>
        /// Claim used for avatar URL.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("avatar_url_claim")]
        public string Avatar_url_claim { get; init; }
    

        /// <inheritdoc />
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("EditOpenIdConfigRequest");
            sb.Append(" { ");
            // Example output: "EditOpenIdConfigRequest { Jwk_url = u, Aud = a, Display_name_claim
            // = name, Avatar_url_claim = picture }". The trailing space is always present because
            // PrintMembers returns true.
            if (PrintMembers(sb))
                sb.Append(" ");
            sb.Append('}');
            return sb.ToString();
        }

        /// <inheritdoc />
        protected virtual bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Guards against stack exhaustion if a derived record's printing recurses. It throws
            // InsufficientExecutionStackException rather than crashing the process.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append("Jwk_url = ");
            // Casting to object picks Append(object), so a null string prints as nothing after the
            // equals sign rather than throwing.
            builder.Append((object?)this.Jwk_url);
            builder.Append(", Aud = ");
            builder.Append((object?)this.Aud);
            builder.Append(", Display_name_claim = ");
            builder.Append((object?)this.Display_name_claim);
            builder.Append(", Avatar_url_claim = ");
            builder.Append((object?)this.Avatar_url_claim);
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
