namespace BraviLor.Core.Api
{
    #pragma warning disable 108 // Suppress "... hides inherited member ..." - Property shadowing in anonymous type generation is intentional
    #pragma warning disable 114 // Suppress "... hides inherited abstract member ..." - Property shadowing in anonymous type generation is intentional
    #pragma warning disable 472 // Suppress "The result of the expression is always 'true'/'false'" - The compiler generates comparisons for "HasValue != null"
    #pragma warning disable 612
    #pragma warning disable 618
    #pragma warning disable 649 // Suppress "Field '_field' is never assigned to, and will always have its default value null" - Fields in anonymous model types are never assigned
    #pragma warning disable 1573 // Suppress "Parameter 'parameter' has no matching param tag in the XML comment for 'parameter'" - Comments are incomplete
    #pragma warning disable 1591 // Suppress "Missing XML comment for publicly visible type or member " - Missing XML documentations
    #pragma warning disable 8073
    #pragma warning disable 3016
    #pragma warning disable 8603
    #pragma warning disable 8604
    #pragma warning disable 8618
    #pragma warning disable 8625
    #pragma warning disable 9027
    #pragma warning disable CS8765
    #pragma warning disable CS8767

    /// <summary>
    /// Team member object
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record TeamMemberObject 
    {
        private readonly int? _Id;
        private readonly UserObject _User;
        private readonly int? _Level;
        private readonly int? _Date_added;
        private readonly string _Position;
        private readonly int? _Invite_pending;

        /// <summary>
        /// Team member object
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public TeamMemberObject(int? date_added, int? id, int? invite_pending, int? level, string position, UserObject user)
        {
            Id = id;
            User = user;
            Level = level;
            Date_added = date_added;
            Position = position;
            Invite_pending = invite_pending;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id
        {
            get => _Id; 
            init => _Id = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("user")]
        public UserObject User
        {
            get => _User; 
            init => _User = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("level")]
        public int? Level
        {
            get => _Level; 
            init => _Level = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added
        {
            get => _Date_added; 
            init => _Date_added = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("position")]
        public string Position
        {
            get => _Position; 
            init => _Position = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("invite_pending")]
        public int? Invite_pending
        {
            get => _Invite_pending; 
            init => _Invite_pending = value;
        }
    }
}

#pragma warning restore  108
#pragma warning restore  114
#pragma warning restore  472
#pragma warning restore  612
#pragma warning restore  618
#pragma warning restore  649
#pragma warning restore 1573
#pragma warning restore 1591
#pragma warning restore 8073
#pragma warning restore 3016
#pragma warning restore 8603
#pragma warning restore 8604
#pragma warning restore 8618
#pragma warning restore 8625
#pragma warning restore 9027
#pragma warning restore CS8765
#pragma warning restore CS8767
