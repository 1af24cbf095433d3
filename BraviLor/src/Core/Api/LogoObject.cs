namespace BraviLor.Core.Api
{
    using System = global::System;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record LogoObject
    {
        [System.Text.Json.Serialization.JsonConstructor]
        public LogoObject(string filename, string original, string thumb_1280x720, string thumb_320x180, string thumb_640x360)
        {
            Filename = filename;
            Original = original;
            Thumb_320x180 = thumb_320x180;
            Thumb_640x360 = thumb_640x360;
            Thumb_1280x720 = thumb_1280x720;
        }

        [System.Text.Json.Serialization.JsonPropertyName("filename")]
        public string Filename { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("original")]
        public string Original { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("thumb_320x180")]
        public string Thumb_320x180 { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("thumb_640x360")]
        public string Thumb_640x360 { get; init; }

        [System.Text.Json.Serialization.JsonPropertyName("thumb_1280x720")]
        public string Thumb_1280x720 { get; init; }

    }

}
