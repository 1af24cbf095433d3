namespace BraviLor.Core.Api
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record GetModDependants : System.IEquatable<GetModDependants>
    {
        [System.Text.Json.Serialization.JsonPropertyName("data")]
        public System.Collections.Generic.ICollection<ModDependantsObject> Data { get; init; }
        
        [System.Text.Json.Serialization.JsonPropertyName("result_count")]
        public int? Result_count { get; init; }
        
        [System.Text.Json.Serialization.JsonPropertyName("result_offset")]
        public int? Result_offset { get; init; }
        
        [System.Text.Json.Serialization.JsonPropertyName("result_limit")]
        public int? Result_limit { get; init; }
        
        [System.Text.Json.Serialization.JsonPropertyName("result_total")]
        public int? Result_total { get; init; }

        [System.Text.Json.Serialization.JsonConstructor]
        public GetModDependants(System.Collections.Generic.ICollection<ModDependantsObject> data, int? result_count, int? result_limit, int? result_offset, int? result_total)
        {
            Data = data;
            Result_count = result_count;
            Result_offset = result_offset;
            Result_limit = result_limit;
            Result_total = result_total;
        }
    }
}
