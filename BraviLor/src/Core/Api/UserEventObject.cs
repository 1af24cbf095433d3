/*
 * Holds one event that a user reported about their own activity. It records the game and mod
 * involved, the acting user, a UTC timestamp and an event kind such as a comment or rating change.
 * Numeric fields are nullable ints, so JSON that omits a value yields null rather than zero.
 * Deserialization runs through the marked constructor, and serialization writes the init-only
 * properties under their attribute names. Instances are immutable and compare by value over all
 * six fields. ToString delegates to PrintMembers to list every field on one line.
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
    ///                 Used to keep track of what actions have been self-reported by the users. These do not include
    ///                 actions taken by moderators, which are tracked separately in <see cref="T:BraviLor.Core.Api.ModEventObject"/>.
    ///             
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial record UserEventObject 
    {
        /// <summary>
        /// System.Text.Json matches each parameter to the property of the same name, ignoring case,
        /// so JSON field order is irrelevant. Missing numbers become null. A missing event_type
        /// becomes a null string even though the property type is non-nullable.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonConstructor]
        public UserEventObject(int? date_added, string event_type, int? game_id, int? id, int? mod_id, int? user_id)
        {
            // These assignments only copy arguments into properties, with no validation or
            // defaults, so the object holds exactly what the JSON held.
            Id = id;
            // Game_id and Mod_id together locate the referenced mod. Either may be null when the
            // event does not concern a mod.
            Game_id = game_id;
            Mod_id = mod_id;
            User_id = user_id;
            // Date_added is seconds since the Unix epoch in UTC. For example, 3600 means one hour
            // after the epoch, and DateTimeOffset.FromUnixTimeSeconds converts it once null has
            // been handled.
            Date_added = date_added;
            // The property's summary lists the known event names, but the string is stored as
            // given. Code that switches on it should handle unknown values.
            Event_type = event_type;
        }

        /// <summary>
        /// User Event record ID.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id { get; init; }
    

        /// <summary>
        /// Game Record ID of the referenced mod.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("game_id")]
        public int? Game_id { get; init; }
    

        /// <summary>
        /// Mod Record ID of the referenced mod.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("mod_id")]
        public int? Mod_id { get; init; }
    

        /// <summary>
        /// <see cref="T:BraviLor.Core.Api.EventObject"/> ID of the primary user (the user originally associated with the event) of a user event.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("user_id")]
        public int? User_id { get; init; }
    

        /// <summary>
        /// UTC UNIX timestamp of when the event occurred.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }
    

        /// <summary>
        /// Description of the event. Can be:<br/>
        /// `blog-posted, subscribed, unsubscribed, mod-added, mod-removed,
        /// game-followed, game-unfollowed, comment-created, comment-edited,
        /// comment-deleted, comment-removed, comment-approved,
        /// comment-disputed, comment-undisputed, rating-created,
        /// rating-updated, rating-deleted, email-bounced, mod-joined,
        /// mod-left, oauth-login, mod-application-created`
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("event_type")]
        public string Event_type { get; init; }
    

        /// <inheritdoc />
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            sb.Append("UserEventObject");
            sb.Append(" { ");
            // PrintMembers always returns true, so the text ends with " }". For example:
            // "UserEventObject { Id = 9, Game_id = 2, Mod_id = 40, User_id = 7, Date_added = 3600,
            // Event_type = subscribed }".
            if (PrintMembers(sb))
                sb.Append(" ");
            sb.Append('}');
            return sb.ToString();
        }

        /// <inheritdoc />
        protected virtual bool PrintMembers(System.Text.StringBuilder builder)
        {
            // Throws InsufficientExecutionStackException rather than overflowing when printing
            // recursion gets too deep.
            System.Runtime.CompilerServices.RuntimeHelpers.EnsureSufficientExecutionStack();

            builder.Append("Id = ");
            // The nullable int is boxed to object, and a null box appends nothing. Id = null
            // therefore prints as "Id = , Game_id = ...", not as "0".
            builder.Append(this.Id);
            builder.Append(", Game_id = ");
            builder.Append(this.Game_id);
            builder.Append(", Mod_id = ");
            builder.Append(this.Mod_id);
            builder.Append(", User_id = ");
            builder.Append(this.User_id);
            builder.Append(", Date_added = ");
            builder.Append(this.Date_added);
            builder.Append(", Event_type = ");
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
