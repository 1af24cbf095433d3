/*
 * Identifies a multipart upload session by Upload_id, with a numeric Status. Part records carry
 * the same Upload_id to link back to it.
 */
namespace BraviLor.Core.Api
{
    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.1.0.0 (NJsonSchema v11.0.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public record MultipartUploadObject: global::System.IEquatable<MultipartUploadObject>
    {
        [global::System.Text.Json.Serialization.JsonConstructor]
        public MultipartUploadObject(int? status, string upload_id)
        {
            Upload_id = upload_id;
            // Status is left null, not zero, when the JSON omits it.
            Status = status;
        }
        [global::System.Text.Json.Serialization.JsonPropertyName("upload_id")]
        public string Upload_id { get; init; }
        [global::System.Text.Json.Serialization.JsonPropertyName("status")]
        public int? Status { get; init; }
    }
}
