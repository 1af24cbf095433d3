namespace BraviLor.Core.Api
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record FilehashObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public FilehashObject(string md5)
        {
            Md5 = md5;
        }

        [System.Text.Json.Serialization.JsonPropertyName("md5")]
        public string Md5 { get; init; }
    }
}
