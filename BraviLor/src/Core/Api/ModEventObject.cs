/*
 * Holds one record of a moderator action on a mod: which mod, which user it affected, when, and
 * what kind of event. Every numeric field is a nullable int, so a value missing from the JSON
 * becomes null rather than zero. This keeps "absent" and "0" distinguishable. System.Text.Json
 * creates instances through the marked constructor and serializes the init-only properties under
 * their attribute names. Records are immutable and compare by value across all five fields.
 * ToString and PrintMembers render every field, showing nulls as empty text.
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
    ///                 Used to keep track of actions taken by site moderators.
    ///                 Self-reported mod events are tracked separately in <see cref="T:BraviLor.Core.Api.UserEventObject"/>.
    ///             
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial record ModEventObject 
    {
        /// <summary>
        /// Parameters bind to properties by name, ignoring case, so date_added feeds Date_added
        /// whatever the JSON order. Absent numbers arrive as null. An absent event_type arrives as
        /// a null string despite the non-nullable type.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public ModEventObject(int? date_added, string event_type, int? id, int? mod_id, int? user_id)
        {
            // Assignment order differs from parameter order but has no effect, since each line
            // sets a separate property.
            Id = id;
            Mod_id = mod_id;
            User_id = user_id;
            // Date_added counts seconds since the Unix epoch in UTC. For example, 86400 is exactly
            // one day after the epoch, and DateTimeOffset.FromUnixTimeSeconds converts it once
            // null has been handled.
            Date_added = date_added;
            // Event_type is free text. For mods the property's own summary lists created, removed,
            // joined and left, but nothing here restricts the value.
            Event_type = event_type;
        }

        /// <summary>
        /// Mod Event record ID.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id { get; init; }
    

        /// <summary>
        /// <see cref="T:BraviLor.Core.Api.EventObject"/> ID of the primary mod (the mod originally associated with the event) of a mod event.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("mod_id")]
        public int? Mod_id { get; init; }
    

        /// <summary>
        /// <see cref="T:BraviLor.Core.Api.EventObject"/> ID of the referenced user (e.g. the user who was changed to mod, who's mod status was stripped, etc.).
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("user_id")]
        public int? User_id { get; init; }
    

        /// <summary>
        /// UTC UNIX timestamp of when the event occurred.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }
    

        /// <summary>
        /// Description of the event. For mods, can be `created, removed, joined, left`.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("event_type")]
        public string Event_type { get; init; }
    

        /// <inheritdoc />
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("ModEventObject");
            sb.Append(" { ");
            // With PrintMembers always true, output looks like "ModEventObject { Id = 3, Mod_id =
            // 12, User_id = 5, Date_added = 86400, Event_type = joined }".
            if (PrintMembers(sb))
                sb.Append(" ");
            sb.Append('}');
            return sb.ToString();
        }

        /// <inheritdoc />
        protected virtual bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException instead of overflowing the stack when
            // printing nests too deeply.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append("Id = ");
            // A nullable int converts to object, so Append(object) is called. A null Id boxes to a
            // null reference and appends nothing, giving "Id = , Mod_id = ...", while 3 prints as
            // "3".
            builder.Append(this.Id);
            builder.Append(", Mod_id = ");
            builder.Append(this.Mod_id);
            builder.Append(", User_id = ");
            builder.Append(this.User_id);
            builder.Append(", Date_added = ");
            builder.Append(this.Date_added);
            builder.Append(", Event_type = ");
            // The explicit cast picks the object overload, so a null Event_type prints as empty
            // text.
            builder.Append((object?)this.Event_type);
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
