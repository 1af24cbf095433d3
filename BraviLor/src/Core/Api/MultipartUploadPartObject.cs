/*
 * Describes one part of a multipart upload session. The part is tied to its session by Upload_id
 * and identified within it by Part_number.
 */
namespace BraviLor.Core.Api
{
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record MultipartUploadPartObject: global::System.IEquatable<MultipartUploadPartObject>
    {
        [global::System.Text.Json.Serialization.JsonConstructor]
        public MultipartUploadPartObject(int? date_added, int? part_number, int? part_size, string upload_id)
        {
            Upload_id = upload_id;
            Part_number = part_number;
            Part_size = part_size;
            Date_added = date_added;
        }
        [global::System.Text.Json.Serialization.JsonPropertyName("upload_id")]
        public string Upload_id { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("part_number")]
        public int? Part_number { get; init; }
        /// <summary>
        /// Part_size stays null when the key is missing. A JSON number above int.MaxValue fails
        /// deserialization.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("part_size")]
        public int? Part_size { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("date_added")]
        public int? Date_added { get; init; }
    }
}
