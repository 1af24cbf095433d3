namespace BraviLor.Core.Api
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record UpdateModMediaResponse : System.IEquatable<UpdateModMediaResponse>
    {
        [System.Text.Json.Serialization.JsonPropertyName("code")]
        public int? Code { get; init; }
        
        [System.Text.Json.Serialization.JsonPropertyName("message")]
        public string Message { get; init; }

        [System.Text.Json.Serialization.JsonConstructor]
        public UpdateModMediaResponse(int? code, string message)
        {
            Code = code;
            Message = message;
        }
    }
}
