using System;
using System.CodeDom.Compiler;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Core.Api
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ModfilePlatformObject
    {
        [JsonConstructor]
        public ModfilePlatformObject(string platform, System.Nullable<int> status)
        {
            Platform = platform;
            Status = status;
        }

        [JsonPropertyName("platform")]
        public string Platform { get; init; }
        [JsonPropertyName("status")]
        public System.Nullable<int> Status { get; init; }
    }
}
