/*
 * Records one change of approval status: the new and old status numbers, the user who made the
 * change, when it happened, and an optional reason. Unlike the other event records, this one nests
 * a UserObject. Deserializing fills that nested object, equality compares it through UserObject's
 * own equality, and ToString prints it through UserObject's ToString. Every property is init-only,
 * so an entry cannot change after construction. System.Text.Json binds the JSON fields through the
 * marked constructor.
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
    ///                 Used to log changes in approval status.
    ///             
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial record StatusAuditLogObject 
    {
        /// <summary>
        /// Parameters match properties by name, ignoring case. A missing user yields a null User,
        /// and a missing reason yields a null Reason, both of which the declared types allow.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public StatusAuditLogObject(int? date_added, string reason, int? status_new, int? status_old, UserObject? user)
        {
            Status_new = status_new;
            Status_old = status_old;
            // User holds the deserialized UserObject reference as is. No copy is made here.
            User = user;
            Date_added = date_added;
            Reason = reason;
        }

        /// <summary>
        /// Status_new and Status_old are plain numbers with no type restricting them. Either may be
        /// null when the JSON omits it.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("status_new")]
        public int? Status_new { get; init; }
    

        [global::System.Text.Json.Serialization.JsonPropertyName("status_old")]
        public int? Status_old { get; init; }
    

        /// <summary>
        /// Nested object. Serialization writes it as a JSON object under "user", or null when User
        /// is null.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("user")]
        public UserObject? User { get; init; }
    

        /// <summary>
        /// Seconds since the Unix epoch in UTC. For example, 60 is one minute after the epoch.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }
    

        /// <summary>
        /// Reason is declared nullable, so an entry with no stated reason is expected and prints as
        /// empty text.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("reason")]
        public string? Reason { get; init; }
    

        /// <inheritdoc />
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("StatusAuditLogObject");
            sb.Append(" { ");
            // Example output: "StatusAuditLogObject { Status_new = 1, Status_old = 0, User = ...,
            // Date_added = 60, Reason = spam }", always ending with " }".
            if (PrintMembers(sb))
                sb.Append(" ");
            sb.Append('}');
            return sb.ToString();
        }

        /// <inheritdoc />
        protected virtual bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Matters here because printing User calls into UserObject's ToString. Deep nesting
            // throws InsufficientExecutionStackException instead of overflowing the stack.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append("Status_new = ");
            builder.Append(this.Status_new);
            builder.Append(", Status_old = ");
            builder.Append(this.Status_old);
            builder.Append(", User = ");
            // Casting to object calls UserObject's ToString through Append(object). A null User
            // appends nothing.
            builder.Append((object?)this.User);
            builder.Append(", Date_added = ");
            builder.Append(this.Date_added);
            builder.Append(", Reason = ");
            builder.Append((object?)this.Reason);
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
