using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
namespace BraviLor.Core.Api
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record ModfilePlatformSupportedObject
    {
        [JsonConstructor]
        public ModfilePlatformSupportedObject(System.Collections.Generic.ICollection<string> approved, System.Collections.Generic.ICollection<string> denied, System.Collections.Generic.ICollection<string> live, System.Collections.Generic.ICollection<string> pending, System.Collections.Generic.ICollection<string> targetted)
        {
            Targetted = targetted;
            Approved = approved;
            Denied = denied;
            Live = live;
            Pending = pending;
        }

        [JsonPropertyName("targetted")]
        public System.Collections.Generic.ICollection<string> Targetted { get; init; }
        [JsonPropertyName("approved")]
        public System.Collections.Generic.ICollection<string> Approved { get; init; }
        [JsonPropertyName("denied")]
        public System.Collections.Generic.ICollection<string> Denied { get; init; }
        [JsonPropertyName("live")]
        public System.Collections.Generic.ICollection<string> Live { get; init; }
        [JsonPropertyName("pending")]
        public System.Collections.Generic.ICollection<string> Pending { get; init; }
    }
}
