namespace BraviLor.Core.Api
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record DownloadObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public DownloadObject(string binary_url, int? date_expires)
        {
            Binary_url = binary_url;
            Date_expires = date_expires;
        }

        [System.Text.Json.Serialization.JsonPropertyName("binary_url")]
        public string Binary_url { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("date_expires")]
        public int? Date_expires { get; init; }
    }
}
