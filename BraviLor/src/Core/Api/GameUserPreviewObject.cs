/*
 * Holds one entry linking users to a game as read from the service's JSON: the user shown, the
 * user it came from, a resource URL and a nullable added date. System.Text.Json builds it through
 * the constructor marked below. It gives each JSON value to the parameter whose name matches a
 * property. The init-only properties then stay fixed, except in copies made with a with
 * expression. As a record, two instances are equal when all four properties are equal, and the two
 * user values are compared by UserObject's own Equals.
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
    public record GameUserPreviewObject
    {
        /// <summary>
        /// System.Text.Json binds each parameter to the property of the same name, ignoring case,
        /// so user_from feeds User_from. Renaming one side without the other makes deserialization
        /// throw, because the parameter no longer binds to any property.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public GameUserPreviewObject(int? date_added, string resource_url, global::BraviLor.Core.Api.UserObject? user, global::BraviLor.Core.Api.UserObject? user_from)
        {
            this.User = user;
            this.User_from = user_from;
            this.Resource_url = resource_url;
            this.Date_added = date_added;
        }

        [global::System.Text.Json.Serialization.JsonPropertyName("user")]
        public global::BraviLor.Core.Api.UserObject? User { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("user_from")]
        public global::BraviLor.Core.Api.UserObject? User_from { get; init; }

        /// <summary>
        /// Declared non-nullable, but a reply that omits resource_url passes null here unless the
        /// serializer options demand the parameter.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("resource_url")]
        public string Resource_url { get; init; }

        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }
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
