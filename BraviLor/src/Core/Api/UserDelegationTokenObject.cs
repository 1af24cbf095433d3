namespace BraviLor.Core.Api {
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record UserDelegationTokenObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public UserDelegationTokenObject(string entity, string token)
        {
            Entity = entity;
            Token = token;
        }

        [System.Text.Json.Serialization.JsonPropertyName("entity")]
        public string Entity { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("token")]
        public string Token { get; init; }
    }
}
