namespace BraviLor.Core.Api
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record MetadataKVPObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public MetadataKVPObject(string metakey, string metavalue)
        {
            Metakey = metakey;
            Metavalue = metavalue;
        }

        [System.Text.Json.Serialization.JsonPropertyName("metakey")]
        public string Metakey { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("metavalue")]
        public string Metavalue { get; init; }

    }

}
