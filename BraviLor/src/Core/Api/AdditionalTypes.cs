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
    /// Terms object
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record TermsObject 
    {
        private readonly string _Plaintext;
        private readonly string _Html;
        private readonly Buttons _Buttons;
        private readonly Links _Links;

        /// <summary>
        /// Terms object
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public TermsObject(Buttons buttons, string html, Links links, string plaintext)
        {
            Plaintext = plaintext;
            Html = html;
            Buttons = buttons;
            Links = links;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("plaintext")]
        public string Plaintext
        {
            get => _Plaintext; 
            init => _Plaintext = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("html")]
        public string Html
        {
            get => _Html; 
            init => _Html = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("buttons")]
        public Buttons Buttons
        {
            get => _Buttons; 
            init => _Buttons = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("links")]
        public Links Links
        {
            get => _Links; 
            init => _Links = value;
        }
    }

    /// <summary>
    /// Theme object
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ThemeObject 
    {
        private readonly string _Primary;
        private readonly string _Dark;
        private readonly string _Light;
        private readonly string _Success;
        private readonly string _Warning;
        private readonly string _Danger;

        /// <summary>
        /// Theme object
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public ThemeObject(string danger, string dark, string light, string primary, string success, string warning)
        {
            Primary = primary;
            Dark = dark;
            Light = light;
            Success = success;
            Warning = warning;
            Danger = danger;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("primary")]
        public string Primary
        {
            get => _Primary; 
            init => _Primary = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("dark")]
        public string Dark
        {
            get => _Dark; 
            init => _Dark = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("light")]
        public string Light
        {
            get => _Light; 
            init => _Light = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("success")]
        public string Success
        {
            get => _Success; 
            init => _Success = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("warning")]
        public string Warning
        {
            get => _Warning; 
            init => _Warning = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("danger")]
        public string Danger
        {
            get => _Danger; 
            init => _Danger = value;
        }
    }

    /// <summary>
    /// User access object
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record UserAccessObject 
    {
        private readonly string _Resource_type;
        private readonly int? _Resource_id;
        private readonly string _Resource_name;
        private readonly string _Resource_name_id;
        private readonly string _Resource_url;

        /// <summary>
        /// User access object
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public UserAccessObject(int? resource_id, string resource_name, string resource_name_id, string resource_type, string resource_url)
        {
            Resource_type = resource_type;
            Resource_id = resource_id;
            Resource_name = resource_name;
            Resource_name_id = resource_name_id;
            Resource_url = resource_url;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("resource_type")]
        public string Resource_type
        {
            get => _Resource_type; 
            init => _Resource_type = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("resource_id")]
        public int? Resource_id
        {
            get => _Resource_id; 
            init => _Resource_id = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("resource_name")]
        public string Resource_name
        {
            get => _Resource_name; 
            init => _Resource_name = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("resource_name_id")]
        public string Resource_name_id
        {
            get => _Resource_name_id; 
            init => _Resource_name_id = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("resource_url")]
        public string Resource_url
        {
            get => _Resource_url; 
            init => _Resource_url = value;
        }
    }

    /// <summary>
    /// User object
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record UserObject 
    {
        private readonly int? _Id;
        private readonly string _Name_id;
        private readonly string _Username;
        private readonly string _Display_name_portal;
        private readonly int? _Date_online;
        private readonly int? _Date_joined;
        private readonly AvatarObject _Avatar;
        private readonly string _Timezone;
        private readonly string _Language;
        private readonly string _Profile_url;

        /// <summary>
        /// User object
        /// </summary>
        [System.Text.Json.Serialization.JsonConstructor]
        public UserObject(AvatarObject avatar, int? date_joined, int? date_online, string display_name_portal, int? id, string language, string name_id, string profile_url, string timezone, string username)
        {
            Id = id;
            Name_id = name_id;
            Username = username;
            Display_name_portal = display_name_portal;
            Date_online = date_online;
            Date_joined = date_joined;
            Avatar = avatar;
            Timezone = timezone;
            Language = language;
            Profile_url = profile_url;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public int? Id
        {
            get => _Id; 
            init => _Id = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("name_id")]
        public string Name_id
        {
            get => _Name_id; 
            init => _Name_id = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("username")]
        public string Username
        {
            get => _Username; 
            init => _Username = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("display_name_portal")]
        public string Display_name_portal
        {
            get => _Display_name_portal; 
            init => _Display_name_portal = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("date_online")]
        public int? Date_online
        {
            get => _Date_online; 
            init => _Date_online = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("date_joined")]
        public int? Date_joined
        {
            get => _Date_joined; 
            init => _Date_joined = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("avatar")]
        public AvatarObject Avatar
        {
            get => _Avatar; 
            init => _Avatar = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("timezone")]
        public string Timezone
        {
            get => _Timezone; 
            init => _Timezone = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("language")]
        public string Language
        {
            get => _Language; 
            init => _Language = value;
        }
        
        [System.Text.Json.Serialization.JsonPropertyName("profile_url")]
        public string Profile_url
        {
            get => _Profile_url; 
            init => _Profile_url = value;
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
